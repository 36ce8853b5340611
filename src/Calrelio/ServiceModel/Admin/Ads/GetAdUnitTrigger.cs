/*
 * Request DTO that fetches a single AdUnitTrigger by Id over GET.
 */
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-unit-trigger", "GET")]
    public class GetAdUnitTrigger : IReturn<AdUnitTrigger>
    {
        public virtual int Id { get; set; }
    }
}
