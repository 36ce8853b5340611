using System.Collections.Generic;
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    /// <summary>
    /// Lists the triggers attached to the ad unit given by UnitId.
    /// </summary>
    [Route("/admin/ad-unit-triggers", "GET")]
    public class GetAdUnitTriggers : IReturn<List<AdUnitTrigger>>
    {
        /// Id for the unit to get triggers for
        public virtual int UnitId { get; set; }
    }
}
