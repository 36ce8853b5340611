/*
 * Data for a CalreLio entry built on ApplicationDataBase, adding source, caption, image, schedule
 * and several page and resource URLs.
 */
using System;

namespace Common.Objects
{
    [Serializable]
    public class CalreLioData : ApplicationDataBase
    {
        public string SourceUrl { get; set; }
        public string Caption { get; set; }
        public string ImageUrl { get; set; }

        public Schedule Schedule { get; set; }
        public string ApplicationBlacklistUrl { get; set; }
        public string MainPageUrl { get; set; }
        public string GoogleAnalyticsId { get; set; }
        public string CustomStylesUrl { get; set; }
        /// <summary>
        /// This is nullable, so a missing interval stays null and is kept distinct from zero.
        /// </summary>
        public int? PingIntervalMilliseconds { get; set; }
        public string UninstallIconUrl { get; set; }
    }
}
