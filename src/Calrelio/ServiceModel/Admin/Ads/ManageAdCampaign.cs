/*
 * One route that accepts both POST and PUT, carrying an AdCampaign plus the Ids of SourceSettings
 * to link it to.
 */
using System.Collections.Generic;
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-campaign", "POST,PUT")]
    public class ManageAdCampaign : IReturn<AdCampaign>
    {
        /// <summary>
        /// SourceSettingsIds starts as an empty list, so a request that omits it is not null.
        /// </summary>
        public ManageAdCampaign()
        {
            SourceSettingsIds = new List<int>();
        }
        public virtual AdCampaign AdCampaign { get; set; }

        /// List with Ids of assotieted SourceSettings
        public virtual List<int> SourceSettingsIds { get; set; }
    }
}
