namespace Downloader.Objects
{
	public enum LaunchAppMode
	{
		/// <summary>
		/// Chooses which component starts after installation.
		/// </summary>
		Communicator = 0,
		Calrelio = 1,
	}
}
