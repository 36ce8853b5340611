/*
 * Statistics client. It holds identifying properties such as hardware id, install id, addresses
 * and version. Its calls report installs, actions, exceptions, files, system info, activities and
 * clicks.
 */
using System;
using Common.StatisticsMessaging;

namespace Common.Interfaces
{
	public interface IStatistics
	{
		string IpAddress { get; }
		string MacAddress { get; }
		string SourceUrl { get; set; }
		string GoogleAnalyticsId { get; set; }
		string Hwid { get; }
		string Version { get; }
		string Platform { get; }
		string InstallId { get; }
		string ExtensionId { get; set; }
		string EmulatorType { get; }
		string StatisticsUrl { get; }
		string ApkPackageName { get; set; }
		bool? IsVirtualizationEnabled { get; }

		void InstallApp(string gameTitle);
		void ActionLog(Status status, string apkPackageName = null);
		void SendException(Exception exp);
		void SendFile(string filePath, UploadFileType fileType);
		void SendSysInfo(ISystemInfo sysInfo);
		void SendActivity(string apkPackageName, string gameTitle, DateTime startDate, DateTime stopDate, string type);
		/// <summary>
		/// Start and stop calls pair up by activityName, and GetActivityTime returns that
		/// activity's start and stop dates through its out parameters.
		/// </summary>
		void StartTrackActivity(string activityName);
		void StopTrackActivity(string activityName);
		void GetActivityTime(string activityName, out DateTime startDate, out DateTime stopDate);
		void SendClickInfo(ClickType clickType, string clickTarget);
		/// <summary>
		/// delayMs defaults to 8000 milliseconds when omitted.
		/// </summary>
		void Stop(int delayMs = 8000);
	}
}
