/*
 * Ad enums for entrance animation, browser, orientation, size unit, trigger events and the three
 * ad unit kinds.
 */
namespace Calrelio.ServiceModel.Types.Ads
{
	public enum AdAnimationType
	{
		SlideInLeft = 0,
		SlideInRight = 1,
		SlideInTop = 2,
		SlideInBottom = 3,
	}

	/// <summary>
	/// Values 1 to 4 match Common.Objects.BrowserBrand; 0 is Default here instead of Other.
	/// </summary>
	public enum AdBrowserType
	{
		Default = 0,
		Chrome = 1,
		Edge = 2,
		Firefox = 3,
		Opera = 4,
	}

	public enum AdOrientationType
	{
		Any = 0,
		Portrait = 1,
		Landscape = 2,
	}

	public enum AdPixelType
	{
		Dip = 0,
		Pixel = 1,
		Percent = 2,
	}

	public enum AdUnitTriggerType
	{
		GameStart = 0,
		GameExit = 1,
		GameInstallation = 2,
		GameDeleted = 3,
		OnSchedule = 4,
		AndroidAppStarted = 5,
		ApmDropped = 6,
	}

	public enum AdUnitTypes
	{
		BrowserAction = 0,
		BannerAction = 1,
		RichMediaOverlay = 2,
	}
}
