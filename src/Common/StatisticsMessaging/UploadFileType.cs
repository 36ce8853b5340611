namespace Common.StatisticsMessaging
{
	public enum UploadFileType
	{
		/// <summary>
		/// Kind of log file uploaded to statistics.
		/// </summary>
		DotNetLog = 0,
		MsiLog = 1,
		ArtifactsLog = 2,
	}
}
