/*
 * One route that accepts both POST and PUT, carrying one AdUnit and answered with one.
 */
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-unit", "POST,PUT")]
    public class ManageAdUnit : IReturn<AdUnit>
    {
        public virtual AdUnit AdUnit { get; set; }
    }
}
