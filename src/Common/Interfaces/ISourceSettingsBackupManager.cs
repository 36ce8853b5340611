/*
 * Binds the JSON data manager to backed-up SourceSettingsData30 settings.
 */
using Calrelio.ServiceModel.Types.Api30;

namespace Common.Interfaces
{
	public interface ISourceSettingsBackupManager : IJsonDataManager<SourceSettingsData30>
	{
	}
}
