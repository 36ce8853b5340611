namespace Common.Interfaces
{
	public interface IJsonDataManager<TData> where TData : class
	{
		/// <summary>
		/// Loads or saves one JSON-serialised object; SaveToFile reports success.
		/// </summary>
		TData LoadFromFile();
		bool SaveToFile(TData data);
	}
}
