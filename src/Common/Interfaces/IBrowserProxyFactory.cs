/*
 * Reports which browser brands are installed and returns a proxy for a given brand or for the
 * default browser.
 */
using Common.Objects;

namespace Common.Interfaces
{
	public interface IBrowserProxyFactory
	{
		bool IsBrowserInstalled(BrowserBrand browserBrand);
		IBrowserProxy GetDefaultBrowser();
		IBrowserProxy GetBrowser(BrowserBrand browserBrand);
	}
}
