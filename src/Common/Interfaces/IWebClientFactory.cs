/*
 * Creates a wrapped WebClient.
 */
namespace Common.Interfaces
{
	public interface IWebClientFactory
	{
		IWebClient CreateWebClient();
	}
}
