/*
 * Returns an output string.
 */
namespace Common.Interfaces
{
	public interface IUtilLauncher
	{
		string GetOutputString();
	}
}
