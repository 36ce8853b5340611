/*
 * Reads Windows Installer product data: the GUIDs, a property value, and FixRepairFunction.
 */
using System;

namespace Common.Interfaces
{
	public interface IInstallerDataProvider
	{
		string PackedGuid { get; }
		Guid ProductGuid { get; }
		bool FixRepairFunction();
		string GetPropertyValue(string property);
	}
}
