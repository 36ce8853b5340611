/*
 * One route that accepts both POST and PUT, carrying one AdBrowserExtension and answered with one.
 */
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-browser-extension", "POST,PUT")]
    public class ManageAdBrowserExtension : IReturn<AdBrowserExtension>
    {
        public virtual AdBrowserExtension AdBrowserExtension { get; set; }
    }
}
