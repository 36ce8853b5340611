/*
 * Returns a list of shortcut link creators.
 */
using System.Collections.Generic;

namespace Common.Interfaces
{
	public interface IShortcutLinkCreatorFactory
	{
		List<IShortcutLinkCreator> GetShortcutLinkCreators();
	}
}
