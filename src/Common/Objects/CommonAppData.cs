using System;

namespace Common.Objects
{
    /// <summary>
    /// App details parsed from the installer file name.
    /// </summary>
    [Serializable]
    public class CommonAppData
    {
        public string GameTitle { get; set; }
        public string AppId { get; set; }
        public string Source { get; set; }
        public string GoogleAnalyticsId { get; set; }
        public bool IsCalrelioOnly { get; set; }
    }
}
