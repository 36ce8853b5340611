using System;

namespace Common.Utils.Objects
{
    /// <summary>
    /// The OpenGL details that SysInfo.exe prints as JSON.
    /// </summary>
    [Serializable]
    public class OpenGLData
    {
        public string Renderer { get; set; }
        public string SysInfoVersion { get; set; }
        public string Vendor { get; set; }
        public string Version { get; set; }
    }
}
