/*
 * Says whether an option takes no value, an optional value or a required value.
 */
namespace Mono.Options
{
	public enum OptionValueType
	{
		None = 0,
		Optional = 1,
		Required = 2,
	}
}
