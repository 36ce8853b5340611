/*
 * Int constants 0 to 2 that choose when a body parameter is generated.
 */
namespace ServiceStack
{
	public static class GenerateBodyParameter
	{
		public const int IfNotDisabled = 0;
		public const int Always = 1;
		public const int Never = 2;
	}
}
