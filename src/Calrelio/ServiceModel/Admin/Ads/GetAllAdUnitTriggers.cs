/*
 * Parameterless GET request DTO answered with a list of AdUnitTriggerType.
 */
using System.Collections.Generic;
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-unit-trigger-list", "GET")]
    public class GetAllAdUnitTriggers : IReturn<List<AdUnitTriggerType>>
    {
    }
}
