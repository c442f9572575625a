using System;
using System.IO;
using System.Text;
using System.Threading;
using Android.Bluetooth;
using Java.Util;

namespace MasterMindCrazy.Connectivity
{
    /// <summary>
    /// The RFCOMM link between the two devices of a game: text lines both ways. Lines are read on
    /// a background thread and handed to LineReceived there; Closed comes once, when the link
    /// ends for any reason other than Close.
    /// </summary>
    public class BluetoothConnection
    {
        public const string ServiceName = "MasterMindCrazy";
        public static readonly UUID ServiceUuid = UUID.FromString("6f1c3b52-9a2e-4c1d-8b7a-3e5d2f40a911");

        readonly BluetoothSocket _socket;
        readonly StreamWriter _writer;
        volatile bool _closed;

        public event Action<string> LineReceived;
        public event Action Closed;

        public BluetoothConnection(BluetoothSocket socket)
        {
            _socket = socket;
            _writer = new StreamWriter(socket.OutputStream, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
        }

        public void Start()
        {
            new Thread(ReadLines) { IsBackground = true, Name = "BluetoothConnection" }.Start();
        }

        void ReadLines()
        {
            try
            {
                var reader = new StreamReader(_socket.InputStream, new UTF8Encoding(false));
                string line;
                while (!_closed && (line = reader.ReadLine()) != null)
                {
                    LineReceived?.Invoke(line);
                }
            }
            catch (IOException)
            {
            }
            if (!_closed)
            {
                Close();
                Closed?.Invoke();
            }
        }

        /// <summary>False when the link is gone.</summary>
        public bool Send(string line)
        {
            if (_closed) return false;
            try
            {
                lock (_writer) _writer.WriteLine(line);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public void Close()
        {
            _closed = true;
            try { _socket.Close(); }
            catch (IOException) { }
        }
    }
}
