using Common.Objects;

namespace Common.Interfaces
{
	public interface ICalrelioDataProvider
	{
		/// <summary>
		/// Provides store data and the emulator window title and icon path.
		/// </summary>
		CalreLioData GetCalrelioData();
		string GetEmulatorWindowTitle();
		string GeEmulatorWindowLocalIconPath();
	}
}
