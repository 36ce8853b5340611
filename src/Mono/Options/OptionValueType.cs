namespace Mono.Options
{
	public enum OptionValueType
	{
		/// <summary>
		/// Sets whether an option takes no value, an optional value or a required value.
		/// </summary>
		None = 0,
		Optional = 1,
		Required = 2,
	}
}
