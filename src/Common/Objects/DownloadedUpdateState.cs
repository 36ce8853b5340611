/*
 * Outcomes of a downloaded update, with NotLaunched as the default value 0.
 */
namespace Common.Objects
{
	public enum DownloadedUpdateState
	{
		NotLaunched = 0,
		NotEnoughFreeSpace = 1,
		Failed = 2,
		Succeed = 3,
	}
}
