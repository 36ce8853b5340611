namespace Common.Objects
{
	public enum WindowMode
	{
		/// <summary>
		/// Display mode of the window.
		/// </summary>
		Window = 0,
		Fullscreen = 1,
	}
}
