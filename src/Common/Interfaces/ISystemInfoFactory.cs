/*
 * Returns an ISystemInfo instance.
 */
namespace Common.Interfaces
{
	public interface ISystemInfoFactory
	{
		ISystemInfo GetSystemInfo();
	}
}
