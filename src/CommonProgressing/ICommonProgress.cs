/*
 * Receives progress values tagged with an int source, then completion, hiding and collection of
 * error reports.
 */
namespace CommonProgressing
{
	public interface ICommonProgress
	{
		void SetProgressValue(int value, int source);
		void ProgressComplete();
		void Hide();
		void CollectErrorReports();
	}
}
