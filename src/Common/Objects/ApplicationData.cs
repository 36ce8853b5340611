/*
 * Serializable data classes that describe an application. ApplicationData extends
 * ApplicationDataBase with package, download, emulator and browser settings, and the other classes
 * are option types. All members are plain auto-properties with no defaults or validation, so list
 * and object properties are null unless the source data sets them.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Common.Objects
{
    [Serializable]
    public class ApplicationData : ApplicationDataBase
    {
        public string ApkPackageName { get; set; }
        public string ApkUrl { get; set; }
        public bool ForceInstallApk { get; set; }
        public string Orientation { get; set; }
        public string ApkImageUrl { get; set; }
        public string SiteName { get; set; }
        public string AppName { get; set; }
        public string Publisher { get; set; }
        public string TrademarkString { get; set; }
        public bool NeedGoogleAccount { get; set; }
        public string MD5Hash { get; set; }
        public string ReferrerUrl { get; set; }
        public string Gpu { get; set; }
        public EmulatorOption EmulatorOptions { get; set; }
        public List<string> EmulatorCommands { get; set; }
        public OpenWindowOnClose OpenWindowOnClose { get; set; }
        public UrlShortcut UrlShortcut { get; set; }
        public WebBrowserOption WebBrowserOptions { get; set; }
        public IdleOption IdleOptions { get; set; }
        public string GoogleAnalyticsId { get; set; }
        public List<AdditionalFile> AdditionalFiles { get; set; }
        public List<SplitFile> SplitFiles { get; set; }
        /// <summary>
        /// VersionCode and the download size are long, so values beyond the int range fit.
        /// </summary>
        public long VersionCode { get; set; }
        public long ApkDownloadSize { get; set; }
        public bool ApkNeedReinstall { get; set; }
        /// <summary>
        /// Several downloader image URLs are held here, next to the single DownloaderImageUrl
        /// inherited from ApplicationDataBase; the two are independent properties.
        /// </summary>
        public List<string> DownloaderImageUrls { get; set; }
    }

    /// <summary>
    /// This class and the other empty classes below have no members, so they carry no values when
    /// serialized.
    /// </summary>
    [Serializable]
    public class EmulatorOption
    {
    }

    [Serializable]
    public class KeyBindingCameraControls
    {
    }

    [Serializable]
    public class KeyBindingSwipe
    {
    }

    [Serializable]
    public class KeyBindingTap
    {
    }

    [Serializable]
    public class KeyBindingsJoy
    {
    }

    [Serializable]
    public class KeyBindingsTilt
    {
    }

    [Serializable]
    public class KeyBindingsMultiTouch
    {
    }

    [Serializable]
    public class OpenWindowOnClose
    {
        public string Url { get; set; }
        public WindowMode Mode { get; set; }
    }

    [Serializable]
    public class UrlShortcut
    {
        public string Caption { get; set; }
        public string Url { get; set; }
        public string IconUrl { get; set; }
    }

    [Serializable]
    public class WebBrowserOption
    {
        public string Url { get; set; }
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    [Serializable]
    public class IdleOption
    {
        /// <summary>
        /// Both timeouts are plain ints, so zero or a negative value can be stored; nothing here
        /// checks them.
        /// </summary>
        public int IdleUserTimeoutSeconds { get; set; }
        public int InactiveWindowTimeoutSeconds { get; set; }
    }

    [Serializable]
    public class AIOptions
    {
        public string AIServerUrl { get; set; }
        public int ScreenshotInterval { get; set; }
        public string ScreenshotFormat { get; set; }
        public int ScreenshotQuality { get; set; }
    }

    /// <summary>
    /// Each additional file carries its own VersionCode and download size, separate from the
    /// application's own.
    /// </summary>
    [Serializable]
    public class AdditionalFile
    {
        public string FileDownloadUrl { get; set; }
        public string ObbType { get; set; }
        public long FileDownloadSize { get; set; }
        public long VersionCode { get; set; }
    }

    [Serializable]
    public class SplitFile
    {
        public string FileDownloadUrl { get; set; }
        public string Name { get; set; }
    }
}
