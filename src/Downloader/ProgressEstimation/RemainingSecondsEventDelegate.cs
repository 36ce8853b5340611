/*
 * Callback that receives the total remaining seconds as an int.
 */
namespace Downloader.ProgressEstimation
{
	public delegate void RemainingSecondsEventDelegate(int totalRemainingSeconds);
}
