/*
 * Parameterless POST request DTO for the import route, answered with a list of AdBrowserExtension.
 */
using System.Collections.Generic;
using Calrelio.ServiceModel.Types.Ads;
using ServiceStack;

namespace Calrelio.ServiceModel.Admin.Ads
{
    [Route("/admin/ad-browser-extensions/import", "POST")]
    public class ImportAdBrowserExtensions : IReturn<List<AdBrowserExtension>>
    {
    }
}
