namespace Common.Interfaces
{
	public enum LaunchingCommand
	{
		/// <summary>
		/// The values are passed between processes, so the numbers must stay fixed.
		/// </summary>
		OpenHomePage = 0,
		RunApp = 1,
		OpenCategory = 2,
	}
}
