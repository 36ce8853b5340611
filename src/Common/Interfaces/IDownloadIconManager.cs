/*
 * Downloads an icon to a file and reports success, or passes the icon to a callback.
 */
using System;
using System.Drawing;

namespace Common.Interfaces
{
	public interface IDownloadIconManager
	{
		bool DownloadIcon(string iconUrl, string iconPath);
		void DownloadIconAsync(string iconUrl, Action<Icon> setIconCallback);
	}
}
