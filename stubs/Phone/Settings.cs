// Stand-in for the device settings: the environment variables the stand-ins read, at use time (never cached).
using System;
using System.IO;

namespace StandIn
{
    public static class Settings
    {
        public static string Get(string name, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        public static string DataDir => Get("STANDIN_DATA_DIR", Path.Combine(Path.GetTempPath(), "standin-phone"));
        public static string PlayerName => Get("STANDIN_PLAYER_NAME", "Player");
        public static string DeviceName => Get("STANDIN_DEVICE_NAME", "Phone-" + Environment.ProcessId);
        public static string BluetoothDir => Get("STANDIN_BT_DIR", Path.Combine(Path.GetTempPath(), "standin-bluetooth"));

        public static string DeviceAddress
        {
            get
            {
                int pid = Environment.ProcessId;
                return Get("STANDIN_DEVICE_ADDRESS", string.Format("02:00:00:{0:X2}:{1:X2}:{2:X2}", (pid >> 16) & 0xFF, (pid >> 8) & 0xFF, pid & 0xFF));
            }
        }
    }
}
