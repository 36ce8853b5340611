/*
 * Drives one browser: opens URLs and reports installed extensions, by a single id or by any id in
 * a list.
 */
using System.Collections.Generic;

namespace Common.Interfaces
{
	public interface IBrowserProxy
	{
		void OpenUrl(string url);
		List<string> GetInstalledExtensions();
		bool IsExtensionInstalled(string extensionId);
		bool IsAnyOfExtensionsInstalled(List<string> extensionIds);
	}
}
