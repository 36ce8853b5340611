/*
 * Names list columns: the gamestore and Google application enums share members 0 to 5, and
 * gamestore adds two date columns. Product version info has four columns.
 */
namespace Calrelio.ServiceModel.Admin
{
	public enum GamestoreApplicationListDataType
	{
		Id = 0,
		Title = 1,
		Publisher = 2,
		Rating = 3,
		VersionName = 4,
		InstallsCount = 5,
		ApkUpdatedDate = 6,
		ModifiedDate = 7,
	}

	public enum GoogleApplicationListDataType
	{
		Id = 0,
		Title = 1,
		Publisher = 2,
		Rating = 3,
		VersionName = 4,
		InstallsCount = 5,
	}

	public enum ProductVersionInfoListDataType
	{
		Id = 0,
		Version = 1,
		Enabled = 2,
		Mandatory = 3,
	}
}
