/*
 * Provides Calrelio data plus the emulator window's title and local icon path.
 */
using Common.Objects;

namespace Common.Interfaces
{
	public interface ICalrelioDataProvider
	{
		CalreLioData GetCalrelioData();
		string GetEmulatorWindowTitle();
		string GeEmulatorWindowLocalIconPath();
	}
}
