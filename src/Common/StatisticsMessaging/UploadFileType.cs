/*
 * The kinds of log file that can be uploaded.
 */
namespace Common.StatisticsMessaging
{
	public enum UploadFileType
	{
		DotNetLog = 0,
		MsiLog = 1,
		ArtifactsLog = 2,
	}
}
