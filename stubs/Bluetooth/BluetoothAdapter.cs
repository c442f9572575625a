// Stand-in for the Bluetooth radio: this process is one device, registered in a shared folder, and discovery finds the other live ones.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth
{
    public class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionDiscoveryFinished = "android.bluetooth.adapter.action.DISCOVERY_FINISHED";

        /// <summary>How long the stand-in "scans" before it reports the devices, and then ends.</summary>
        const int FoundAfterMs = 500, FinishedAfterMs = 1000;

        static readonly BluetoothAdapter adapter = new BluetoothAdapter();
        int _discovery;
        bool _discovering;

        BluetoothAdapter() { }

        /// <summary>The radio is always there and on; each use registers this device anew (the settings may change).</summary>
        public static BluetoothAdapter DefaultAdapter
        {
            get
            {
                DeviceRegistry.Register();
                return adapter;
            }
        }

        public bool IsEnabled => true;

        /// <summary>Nothing is ever paired with the stand-in, so every device is found by discovery.</summary>
        public ICollection<BluetoothDevice> BondedDevices => new List<BluetoothDevice>();

        public bool IsDiscovering => _discovering;

        public bool StartDiscovery()
        {
            int run = ++_discovery;
            _discovering = true;
            var main = new Handler(Looper.MainLooper);
            main.PostDelayed(() =>
            {
                if (run != _discovery) return;
                foreach (var device in DeviceRegistry.Others())
                    Application.Context.SendBroadcast(new Intent(BluetoothDevice.ActionFound).PutExtra(BluetoothDevice.ExtraDevice, device));
            }, FoundAfterMs);
            main.PostDelayed(() =>
            {
                if (run != _discovery) return;
                _discovering = false;
                Application.Context.SendBroadcast(new Intent(ActionDiscoveryFinished));
            }, FinishedAfterMs);
            return true;
        }

        public bool CancelDiscovery()
        {
            _discovery++;
            _discovering = false;
            return true;
        }

        public BluetoothDevice GetRemoteDevice(string address)
        {
            var known = DeviceRegistry.Others().FirstOrDefault(d => d.Address == address);
            return known ?? new BluetoothDevice(null, address);
        }

        public BluetoothServerSocket ListenUsingRfcommWithServiceRecord(string name, UUID uuid)
        {
            return new BluetoothServerSocket(uuid);
        }
    }

    /// <summary>
    /// The folder of devices: one file per device, named by its address, holding its name, address, process id and
    /// one "uuid port" line per open RFCOMM listener (a loopback TCP port). Files of ended processes are ignored.
    /// </summary>
    static class DeviceRegistry
    {
        static readonly object gate = new object();
        static readonly Dictionary<UUID, int> services = new Dictionary<UUID, int>();
        static string written;
        static bool hooked;

        static string FileOf(string address) =>
            Path.Combine(StandIn.Settings.BluetoothDir, address.Replace(':', '-') + ".device");

        internal static void Register()
        {
            lock (gate)
            {
                var dir = StandIn.Settings.BluetoothDir;
                Directory.CreateDirectory(dir);
                var file = FileOf(StandIn.Settings.DeviceAddress);
                if (written != null && written != file) TryDelete(written);
                var lines = new List<string> { StandIn.Settings.DeviceName, StandIn.Settings.DeviceAddress, Environment.ProcessId.ToString() };
                lines.AddRange(services.Select(s => s.Key + " " + s.Value));
                var tmp = file + "." + Environment.ProcessId + ".tmp";
                File.WriteAllLines(tmp, lines);
                File.Move(tmp, file, true);
                written = file;
                if (!hooked)
                {
                    hooked = true;
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { lock (gate) if (written != null) TryDelete(written); };
                }
            }
        }

        internal static void AddService(UUID uuid, int port)
        {
            lock (gate) services[uuid] = port;
            Register();
        }

        internal static void RemoveService(UUID uuid)
        {
            lock (gate) services.Remove(uuid);
            Register();
        }

        /// <summary>The other devices whose process still runs.</summary>
        internal static List<BluetoothDevice> Others()
        {
            var found = new List<BluetoothDevice>();
            var dir = StandIn.Settings.BluetoothDir;
            if (!Directory.Exists(dir)) return found;
            foreach (var file in Directory.GetFiles(dir, "*.device").OrderBy(f => f, StringComparer.Ordinal))
            {
                var lines = ReadLive(file);
                if (lines == null || int.Parse(lines[2]) == Environment.ProcessId || lines[1] == StandIn.Settings.DeviceAddress) continue;
                found.Add(new BluetoothDevice(lines[0], lines[1]));
            }
            return found;
        }

        /// <summary>The loopback port on which the device at this address listens for the service, if it runs.</summary>
        internal static int? FindService(string address, UUID uuid)
        {
            var lines = ReadLive(FileOf(address));
            if (lines == null) return null;
            foreach (var line in lines.Skip(3))
            {
                var parts = line.Split(' ');
                if (parts.Length == 2 && parts[0] == uuid.ToString() && int.TryParse(parts[1], out int port)) return port;
            }
            return null;
        }

        /// <summary>A device file's lines when it is readable, well formed and its process still runs; else null.</summary>
        static string[] ReadLive(string file)
        {
            string[] lines;
            try { lines = File.ReadAllLines(file); }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
            return lines.Length >= 3 && int.TryParse(lines[2], out int pid) && IsAlive(pid) ? lines : null;
        }

        static bool IsAlive(int pid)
        {
            try
            {
                using (var p = Process.GetProcessById(pid)) return !p.HasExited;
            }
            catch (ArgumentException) { return false; }
            catch (InvalidOperationException) { return false; }
        }

        static void TryDelete(string file)
        {
            try { File.Delete(file); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
