namespace Calrelio.ServiceModel.Types.Api30
{
	public enum ContinuePlayingKind
	{
		/// <summary>
		/// Order used for the continue-playing list.
		/// </summary>
		MostPlayed = 0,
		RecentlyPlayed = 1,
	}
}
