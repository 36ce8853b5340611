/*
 * Properties shared by ApplicationData and CalreLioData, so code handling either type can read the
 * terms-of-service, icon, intro and downloader image fields from this base type.
 */
using System;

namespace Common.Objects
{
    [Serializable]
    public class ApplicationDataBase
    {
        public bool TermsOfServiceEnabled { get; set; }
        public string TermsOfServiceUrl { get; set; }
        public bool Inactive { get; set; }
        public string IconUrl { get; set; }
        public string UrlJson { get; set; }
        public string LoginScreenPicture { get; set; }
        public string GameIntroVideoUrl { get; set; }
        public string DownloaderImageUrl { get; set; }
    }
}
