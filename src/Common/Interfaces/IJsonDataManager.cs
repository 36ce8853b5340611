/*
 * Loads a TData object from a file and saves one, reporting success.
 */
namespace Common.Interfaces
{
	public interface IJsonDataManager<TData> where TData : class
	{
		TData LoadFromFile();
		bool SaveToFile(TData data);
	}
}
