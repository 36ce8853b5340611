namespace Calrelio.ServiceModel.Api30
{
	public enum ApplicationSortOrder
	{
		/// <summary>
		/// Order in which applications are returned.
		/// </summary>
		Rating = 0,
		Random = 1,
	}

	public enum ClientOperatingSystem
	{
		/// <summary>
		/// Operating system and architecture reported by the client.
		/// </summary>
		Windows = 0,
		Mac = 1,
		Linux = 2,
	}

	public enum ClientSystemPlatform
	{
		x86 = 0,
		x64 = 1,
	}
}
