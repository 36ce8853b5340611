/*
 * Returns source settings without taking any arguments.
 */
using Calrelio.ServiceModel.Types.Api30;

namespace Common.Interfaces
{
	public interface ISourceSettingsProvider
	{
		SourceSettingsData30 GetSourceSettings();
	}
}
