// Stand-in for UnityEngine's SystemInfo (no Unity here): the real machine's values where .NET or
// Linux's /proc and /sys give them; the graphics device is Unity's "Null Device" (nothing renders),
// whose stand-in textures and targets have no size or count limit below the values given here.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        OpenGL2 = 0,
        Direct3D9 = 1,
        Direct3D11 = 2,
        Null = 4,
        OpenGLES2 = 8,
        OpenGLES3 = 11,
        Metal = 16,
        OpenGLCore = 17,
        Direct3D12 = 18,
        Vulkan = 21,
    }
}

namespace UnityEngine
{
    public static class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";

        static string ReadFirstLine(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; }
            catch (Exception) { return null; }
        }

        static string CpuInfo(string field)
        {
            try
            {
                if (!File.Exists("/proc/cpuinfo")) return null;
                foreach (string line in File.ReadLines("/proc/cpuinfo"))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0 && line.Substring(0, colon).Trim() == field) return line.Substring(colon + 1).Trim();
                }
            }
            catch (Exception) { }
            return null;
        }

        public static string deviceName { get { return Environment.MachineName; } }

        // "Product name (manufacturer)" as Unity gives it on desktops.
        public static string deviceModel
        {
            get
            {
                string product = ReadFirstLine("/sys/class/dmi/id/product_name");
                string vendor = ReadFirstLine("/sys/class/dmi/id/sys_vendor");
                if (string.IsNullOrEmpty(product)) return unsupportedIdentifier;
                return string.IsNullOrEmpty(vendor) ? product : product + " (" + vendor + ")";
            }
        }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription + (Environment.Is64BitOperatingSystem ? " 64bit" : ""); }
        }

        public static string processorType { get { return CpuInfo("model name") ?? RuntimeInformation.ProcessArchitecture.ToString(); } }

        // MHz; 0 when the machine does not say.
        public static int processorFrequency
        {
            get
            {
                double mhz;
                string s = CpuInfo("cpu MHz");
                return s != null && double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out mhz) ? (int)mhz : 0;
            }
        }

        public static int processorCount { get { return Environment.ProcessorCount; } }

        // MB.
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }

        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return ""; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static Rendering.GraphicsDeviceType graphicsDeviceType { get { return Rendering.GraphicsDeviceType.Null; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static bool supportsImageEffects { get { return true; } }
        public static int supportedRenderTargetCount { get { return 8; } }
        public static int maxTextureSize { get { return 16384; } }
    }
}
