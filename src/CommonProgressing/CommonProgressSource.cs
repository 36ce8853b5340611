namespace CommonProgressing
{
	public enum CommonProgressSource
	{
		/// <summary>
		/// Names the process that reports progress.
		/// </summary>
		Msi = 0,
		Communicator = 1,
	}
}
