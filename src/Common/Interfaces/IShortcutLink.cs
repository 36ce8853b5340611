namespace Common.Interfaces
{
	public interface IShortcutLink
	{
		/// <summary>
		/// Properties of one shell shortcut; nothing is written until Save is called.
		/// </summary>
		string Arguments { get; set; }
		string Description { get; set; }
		string IconLocation { get; set; }
		string TargetPath { get; set; }
		string WorkingDirectory { get; set; }
		void Save();
	}
}
