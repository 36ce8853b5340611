/*
 * Browser brands, with Other at 0 as the default value.
 */
namespace Common.Objects
{
	public enum BrowserBrand
	{
		Other = 0,
		Chrome = 1,
		Edge = 2,
		Firefox = 3,
		Opera = 4,
	}
}
