/*
 * Fetches the settings for a source from a given API URL.
 */
using Calrelio.ServiceModel.Types.Api30;

namespace Common.Interfaces
{
	public interface ISourceSettingsDataProvider
	{
		SourceSettingsData30 GetSourceSettings(string apiUrl, string source);
	}
}
