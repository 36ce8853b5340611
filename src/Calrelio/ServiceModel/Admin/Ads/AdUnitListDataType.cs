namespace Calrelio.ServiceModel.Admin.Ads
{
	public enum AdUnitListDataType
	{
		/// <summary>
		/// Columns of the ad unit admin list.
		/// </summary>
		CampaignName = 0,
		CampaignDisabled = 1,
		Dimensions = 2,
		Disabled = 3,
	}
}
