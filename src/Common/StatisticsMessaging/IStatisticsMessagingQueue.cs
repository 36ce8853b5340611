/*
 * Internal queue for statistics messages. It is started, then stopped with a timeout, and offers a
 * generic Dispatch and Send plus typed senders that return success.
 */
namespace Common.StatisticsMessaging
{
	internal interface IStatisticsMessagingQueue
	{
		string Name { get; }
		void Start();
		void Stop(int timeout);
		bool Dispatch(IStatisticsMessage message);
		void Send(IStatisticsMessage message);
		bool SendAction(ActionMessage message);
		bool SendInstallApp(InstallAppMessage message);
		bool SendException(ExceptionMessage message);
		bool SendActivity(ActivityMessage message);
		bool SendSysInfo(SysInfoMessage message);
		bool SendClickInfo(ClickInfoMessage message);
	}
}
