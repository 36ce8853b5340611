/*
 * Constants aliasing SecurityProtocolType.Tls11 and Tls12; because they are const, their values
 * are copied into calling code at compile time.
 */
using System.Net;

namespace Downloader.Cytarex
{
	public static class SecurityProtocolTypeExtensions
	{
		public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;
		public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;
	}
}
