/*
 * Shortcut target, arguments, working directory, icon and description, with Save to store them.
 */
namespace Common.Interfaces
{
	public interface IShortcutLink
	{
		string Arguments { get; set; }
		string Description { get; set; }
		string IconLocation { get; set; }
		string TargetPath { get; set; }
		string WorkingDirectory { get; set; }
		void Save();
	}
}
