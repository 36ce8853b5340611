/*
 * Read-only hardware and OS facts (CPU, RAM, GPU, OS, disk, sound, OpenGL, .NET, virtualization)
 * as strings and flags.
 */
using Common.Utils.Objects;

namespace Common.Interfaces
{
	public interface ISystemInfo
	{
		string Cpu { get; }
		string Ram { get; }
		string Gpu { get; }
		string OS { get; }
		string OSFriendlyName { get; }
		string OSArchitecture { get; }
		bool Is64BitOS { get; }
		string HddFreeSpace { get; }
		string Sound { get; }
		bool? IsVirtualizationEnabled { get; }
		OpenGLData OpenGL { get; }
		double RamAvailable { get; }
		string CpuUsage { get; }
		string RamFree { get; }
		string DotNetVersions { get; }
		string VirtualizationData { get; }
		/// <summary>
		/// Bandwidth is the only settable member, so a measured value can be stored after creation.
		/// </summary>
		string Bandwidth { get; set; }
		bool HasDotNetFramework451 { get; }
	}
}
