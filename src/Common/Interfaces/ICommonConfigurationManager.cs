/*
 * Binds the JSON data manager to the user's CommonConfiguration.
 */
using Common.Objects;

namespace Common.Interfaces
{
	public interface ICommonConfigurationManager : IJsonDataManager<CommonConfiguration>
	{
	}
}
