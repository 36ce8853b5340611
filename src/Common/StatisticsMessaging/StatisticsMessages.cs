namespace Common.StatisticsMessaging
{
    /// <summary>
    /// The messages that the statistics queue sends, one class per kind.
    /// </summary>
    public class ActionMessage
    {
    }

    public class InstallAppMessage
    {
    }

    public class ExceptionMessage
    {
    }

    public class ActivityMessage
    {
    }

    public class SysInfoMessage
    {
    }

    public class ClickInfoMessage
    {
    }
}
