/*
 * Supplies ad campaigns and ad browser extensions, and fills placeholders in a target URL for an
 * app id.
 */
using System.Collections.Generic;
using Calrelio.ServiceModel.Types.Api30;

namespace Common.Interfaces
{
	public interface IAdCampaignDataProvider
	{
		List<AdCampaign31> GetAdCampaigns();
		List<AdBrowserExtension30> GetAdBrowserExtensions();
		string ReplaceTargetUrlPlaceholders(string targetUrl, string appId);
	}
}
