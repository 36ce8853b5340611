/*
 * Common fields of a statistics message: ids, addresses, source, virtualization, platform,
 * version, emulator type and analytics id.
 */
using System;

namespace Common.StatisticsMessaging
{
	public interface IStatisticsMessage
	{
		string Hwid { get; set; }
		string InstallId { get; set; }
		string MacAddress { get; set; }
		string IpAddressLocal { get; set; }
		/// <summary>
		/// Date has no setter here, unlike the other fields.
		/// </summary>
		DateTime Date { get; }
		string SourceUrl { get; set; }
		bool? Virtualization { get; set; }
		string Platform { get; set; }
		string Version { get; set; }
		string EmulatorType { get; set; }
		string GoogleAnalyticsId { get; set; }
	}
}
