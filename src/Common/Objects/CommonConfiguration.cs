using System;

namespace Common.Objects
{
    /// <summary>
    /// The user's configuration, kept in userconfig.json.
    /// </summary>
    [Serializable]
    public class CommonConfiguration
    {
        public bool OptimizationInfoShown { get; set; }
        public bool ShowAdOnGameStart { get; set; }
        public bool DisableQuickLaunch { get; set; }
        public bool DisableLaunchFromWeb { get; set; }
    }
}
