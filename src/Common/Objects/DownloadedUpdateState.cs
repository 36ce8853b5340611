namespace Common.Objects
{
	public enum DownloadedUpdateState
	{
		/// <summary>
		/// Result recorded for an update that has been downloaded.
		/// </summary>
		NotLaunched = 0,
		NotEnoughFreeSpace = 1,
		Failed = 2,
		Succeed = 3,
	}
}
