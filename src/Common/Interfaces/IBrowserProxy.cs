using System.Collections.Generic;

namespace Common.Interfaces
{
	public interface IBrowserProxy
	{
		/// <summary>
		/// Abstraction over one installed browser so callers can open URLs and check extensions.
		/// </summary>
		void OpenUrl(string url);
		List<string> GetInstalledExtensions();
		bool IsExtensionInstalled(string extensionId);
		bool IsAnyOfExtensionsInstalled(List<string> extensionIds);
	}
}
