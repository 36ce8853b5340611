/*
 * Request DTO for the ServiceStack GET route /admin/ad-units-summaries, answered with a list of
 * AdUnitSummary; it carries paging, ordering and optional search filters for ad units.
 */
using System.Collections.Generic;
using Calrelio.ServiceModel.Types;
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-units-summaries", "GET")]
    public class GetAdUnitSummaries : IReturn<List<AdUnitSummary>>, ILimitedRequest
    {
        /// <summary>
        /// The three array filters start as empty arrays, not null, when a request leaves them out.
        /// </summary>
        public GetAdUnitSummaries()
        {
            TypeSearch = new string[0];
            TriggerEventSearch = new string[0];
            DimensionByAdBannerSizeIdsSearch = new int[0];
        }

        /// <summary>
        /// Offset is nullable, but Limit is not, so an unset Limit is 0.
        /// </summary>
        public virtual int? Offset { get; set; }
        public virtual int Limit { get; set; }

        public virtual AdUnitListDataType OrderBy { get; set; }
        public virtual OrderDirection OrderDirection { get; set; }

        public virtual string CampaignNameSearch { get; set; }

        public virtual bool? CampaignDisabledSearch { get; set; }

        public virtual string[] TypeSearch { get; set; }

        public virtual string[] TriggerEventSearch { get; set; }

        public virtual int[] DimensionByAdBannerSizeIdsSearch { get; set; }

        public virtual bool? IncludeNonStandardSizesToDimensionSearch { get; set; }

        public virtual bool? DisabledSearch { get; set; }
    }
}
