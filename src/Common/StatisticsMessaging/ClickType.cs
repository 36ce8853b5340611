/*
 * Click sources for statistics, stored in a byte.
 */
namespace Common.StatisticsMessaging
{
	public enum ClickType : byte
	{
		Unknown = 0,
		DesktopShortcut = 1,
		CalrelioCategory = 2,
		PinnedDesktopShortcut = 3,
	}
}
