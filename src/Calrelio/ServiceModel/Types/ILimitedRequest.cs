namespace Calrelio.ServiceModel.Types
{
	public interface ILimitedRequest
	{
		/// <summary>
		/// Paging values; a null Offset means no offset was given.
		/// </summary>
		int Limit { get; set; }
		int? Offset { get; set; }
	}
}
