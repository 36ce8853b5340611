// Stand-in for ServiceStack.Interfaces' IReturn<T>, which no registry here serves: a marker that
// names the response type of a request DTO.
namespace ServiceStack
{
	public interface IReturn<T>
	{
	}
}
