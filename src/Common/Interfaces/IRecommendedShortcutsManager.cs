/*
 * Creates the recommended shortcuts in a single call.
 */
namespace Common.Interfaces
{
	public interface IRecommendedShortcutsManager
	{
		void CreateRecommendedShortcuts();
	}
}
