/*
 * Parameterless GET request DTO answered with a list of AdUnitTypes.
 */
using System.Collections.Generic;
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-unit-types", "GET")]
    public class GetAdUnitTypes : IReturn<List<AdUnitTypes>>
    {
    }
}
