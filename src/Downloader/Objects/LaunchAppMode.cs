/*
 * App launch mode: Communicator or Calrelio.
 */
namespace Downloader.Objects
{
	public enum LaunchAppMode
	{
		Communicator = 0,
		Calrelio = 1,
	}
}
