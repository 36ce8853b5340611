/*
 * One route that accepts both POST and PUT, carrying one AdUnitTrigger and answered with one.
 */
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-unit-trigger", "POST,PUT")]
    public class ManageAdUnitTrigger: IReturn<AdUnitTrigger>
    {
        public virtual AdUnitTrigger AdUnitTrigger { get; set; }
    }
}
