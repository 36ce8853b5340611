/*
 * Chooses whether a continue-playing list shows most played or recently played games.
 */
namespace Calrelio.ServiceModel.Types.Api30
{
	public enum ContinuePlayingKind
	{
		MostPlayed = 0,
		RecentlyPlayed = 1,
	}
}
