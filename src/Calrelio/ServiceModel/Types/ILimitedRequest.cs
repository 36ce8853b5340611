/*
 * Paging contract for requests: a required Limit and an Offset that may be null.
 */
namespace Calrelio.ServiceModel.Types
{
	public interface ILimitedRequest
	{
		int Limit { get; set; }
		int? Offset { get; set; }
	}
}
