// Stand-in for the Bluetooth radio: a device seen in the shared folder, and RFCOMM sockets as loopback TCP connections.
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth
{
    public enum Bond
    {
        None = 10,
        Bonded = 12
    }

    public class BluetoothDevice : Java.Lang.Object, IParcelable
    {
        public const string ActionFound = "android.bluetooth.device.action.FOUND";
        public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";

        internal BluetoothDevice(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }
        public string Address { get; }
        public Bond BondState => Bond.None;

        public BluetoothSocket CreateRfcommSocketToServiceRecord(UUID uuid) => new BluetoothSocket(this, uuid);
    }

    /// <summary>Listens on a loopback port that the device's registry file names for the service's UUID.</summary>
    public class BluetoothServerSocket : Java.Lang.Object
    {
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly UUID _uuid;
        bool _closed;

        internal BluetoothServerSocket(UUID uuid)
        {
            _uuid = uuid;
            _listener.Start();
            DeviceRegistry.AddService(uuid, ((IPEndPoint)_listener.LocalEndpoint).Port);
        }

        /// <summary>Blocks until a device connects; throws IOException once the socket is closed.</summary>
        public BluetoothSocket Accept()
        {
            try
            {
                return new BluetoothSocket(_listener.AcceptTcpClient());
            }
            catch (SocketException e) { throw new IOException("accept failed: " + e.Message, e); }
            catch (System.ObjectDisposedException e) { throw new IOException("socket closed", e); }
        }

        public void Close()
        {
            lock (this)
            {
                if (_closed) return;
                _closed = true;
            }
            DeviceRegistry.RemoveService(_uuid);
            _listener.Stop();
        }
    }

    public class BluetoothSocket : Java.Lang.Object
    {
        readonly BluetoothDevice _device;
        readonly UUID _uuid;
        TcpClient _client;
        NetworkStream _stream;

        internal BluetoothSocket(BluetoothDevice device, UUID uuid)
        {
            _device = device;
            _uuid = uuid;
        }

        internal BluetoothSocket(TcpClient accepted)
        {
            _client = accepted;
            _stream = accepted.GetStream();
        }

        /// <summary>Blocks until connected to the device's listener for the UUID; throws IOException when it has none.</summary>
        public void Connect()
        {
            var port = DeviceRegistry.FindService(_device.Address, _uuid);
            if (port == null) throw new IOException("read failed, socket might closed or timeout: no service on " + _device.Address);
            var client = new TcpClient();
            try
            {
                client.Connect(IPAddress.Loopback, port.Value);
            }
            catch (SocketException e)
            {
                client.Dispose();
                throw new IOException("connect failed: " + e.Message, e);
            }
            _client = client;
            _stream = client.GetStream();
        }

        public Stream InputStream => _stream;
        public Stream OutputStream => _stream;

        /// <summary>Closes the link; its streams stay, and reading or writing them then throws IOException, as on a phone.</summary>
        public void Close()
        {
            _client?.Client.Close();
        }
    }
}
