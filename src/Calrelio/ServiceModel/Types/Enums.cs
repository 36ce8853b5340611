namespace Calrelio.ServiceModel.Types
{
	public enum ImportStrategy
	{
		/// <summary>
		/// Sets whether an import adds records, updates them, or both.
		/// </summary>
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
