/*
 * Converts a PNG read from one stream into an icon written to another, reporting success.
 */
using System.IO;

namespace Common.Interfaces
{
	public interface IPngIconConverter
	{
		bool ConvertToIcon(Stream input, Stream output);
	}
}
