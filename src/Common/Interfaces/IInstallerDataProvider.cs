using System;

namespace Common.Interfaces
{
	public interface IInstallerDataProvider
	{
		/// <summary>
		/// Reads Windows Installer data for the installed product.
		/// </summary>
		string PackedGuid { get; }
		Guid ProductGuid { get; }
		bool FixRepairFunction();
		string GetPropertyValue(string property);
	}
}
