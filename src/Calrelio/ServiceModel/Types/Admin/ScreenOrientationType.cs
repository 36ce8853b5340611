/*
 * Names screen orientations, with Auto at 0 as the enum's default value.
 */
namespace Calrelio.ServiceModel.Types.Admin
{
	public enum ScreenOrientationType
	{
		Auto = 0,
		Landscape = 1,
		Portrait = 2,
	}
}
