/*
 * Creates a downloader; validateSsl defaults to true.
 */
namespace Downloader.Cytarex
{
	public interface IDownloaderFactory
	{
		IDownloader CreateDownloader(bool validateSsl = true);
	}
}
