using System.Collections.Generic;

namespace Common.Interfaces
{
	public interface IPinManager
	{
		/// <summary>
		/// Pins and unpins named items on the taskbar.
		/// </summary>
		string TaskbarPath { get; }
		bool IsPinned(string name);
		void PinAllToTaskbar(List<string> names);
		void PinToTaskbar(string name);
		void UnpinAllFromTaskbar(List<string> names);
		void UnpinFromTaskbar(string name);
	}
}
