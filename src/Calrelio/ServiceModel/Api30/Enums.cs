/*
 * Enums for application sort order, client operating system and client CPU platform.
 */
namespace Calrelio.ServiceModel.Api30
{
	public enum ApplicationSortOrder
	{
		Rating = 0,
		Random = 1,
	}

	public enum ClientOperatingSystem
	{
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
