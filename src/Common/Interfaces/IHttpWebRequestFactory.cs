/*
 * Creates an HTTP request from a URI string.
 */
namespace Common.Interfaces
{
	public interface IHttpWebRequestFactory
	{
		IHttpWebRequest WebRequestCreate(string requestUriString);
	}
}
