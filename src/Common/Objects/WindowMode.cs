/*
 * Window or fullscreen display mode.
 */
namespace Common.Objects
{
	public enum WindowMode
	{
		Window = 0,
		Fullscreen = 1,
	}
}
