/*
 * Progress source: the MSI or the Communicator.
 */
namespace CommonProgressing
{
	public enum CommonProgressSource
	{
		Msi = 0,
		Communicator = 1,
	}
}
