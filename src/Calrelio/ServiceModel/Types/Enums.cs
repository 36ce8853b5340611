/*
 * Import strategy (add, update or both) and ascending or descending sort direction.
 */
namespace Calrelio.ServiceModel.Types
{
	public enum ImportStrategy
	{
		AddAndUpdate = 0,
		AddOnly = 1,
		UpdateOnly = 2,
	}

	public enum OrderDirection
	{
		Asc = 0,
		Desc = 1,
	}
}
