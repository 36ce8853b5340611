namespace Common.Objects
{
	public enum UninstallDataAppState
	{
		/// <summary>
		/// Stored in uninstall data, so the numbers must not change.
		/// </summary>
		NotInstalled = 0,
		Installed = 1,
		Disabled = 2,
	}
}
