/*
 * Names the four data columns of an ad unit list, numbered 0 to 3.
 */
namespace Calrelio.ServiceModel.Admin.Ads
{
	public enum AdUnitListDataType
	{
		CampaignName = 0,
		CampaignDisabled = 1,
		Dimensions = 2,
		Disabled = 3,
	}
}
