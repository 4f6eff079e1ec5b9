// Stand-in for a WLAN device, which is not to be had here: a small UDP responder on
// Device.RssPort that answers the RSS requests of the configuration dialog's scanner with the
// values given on its command line, and exits on the halt command.
//
// RssDevice --address A --serial S [--type N] [--interfaces N] [--in-use] [--channel N]
//           [--bandwidth N] [--rate N] [--power N] [--mac XX:XX:XX:XX:XX:XX] [--gnss]
// Interface i reports the MAC given with i - 1 added to its last byte.
namespace Vector.CANalyzer.Wlan.RssDevice
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    public static class Program
    {
        static readonly byte[] Signature = { 0x50, 0x54, 0x56, 0x65, 0x6f, 0x4e, 0x41, 0x43 };

        static Dictionary<string, string> mOptions = new Dictionary<string, string>();
        static Socket mSocket;
        static readonly object mLock = new object();

        public static void Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                bool flag = (i + 1 == args.Length) || args[i + 1].StartsWith("--");
                mOptions[args[i].Substring(2)] = flag ? "1" : args[++i];
            }

            // The unicast socket answers and takes requests sent to this device; the wildcard one
            // takes the broadcasts, which a socket bound to a unicast address does not see.
            mSocket = Open(IPAddress.Parse(mOptions["address"]));
            Socket broadcast = Open(IPAddress.Any);
            new Thread(() => Serve(broadcast)) { IsBackground = true }.Start();
            Serve(mSocket);
        }

        static Socket Open(IPAddress address)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(address, Device.RssPort));
            return socket;
        }

        static int Option(string name, int fallback)
        {
            return mOptions.ContainsKey(name) ? int.Parse(mOptions[name]) : fallback;
        }

        static void Serve(Socket socket)
        {
            byte[] buffer = new byte[2048];
            while (true)
            {
                EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                int length = socket.ReceiveFrom(buffer, ref sender);
                lock (mLock)
                {
                    List<byte> reply = Answer(buffer, length);
                    if (reply != null)
                    {
                        mSocket.SendTo(reply.ToArray(), sender);
                    }
                }
            }
        }

        /// <summary>
        /// The reply to one request packet, or null when there is nothing to answer
        /// </summary>
        static List<byte> Answer(byte[] data, int length)
        {
            if ((length < 16) || !data.Take(8).SequenceEqual(Signature) || (data[8] != 0x01))
            {
                return null;
            }

            List<byte> reply = new List<byte>(Signature);
            reply.AddRange(new byte[] { 0x01, 0x00, data[10], data[11], data[12], data[13], 0, 0 });
            int count = Word(data, 14);
            int offset = 16;
            for (int n = 0; (n < count) && (offset + 4 <= length); n++)
            {
                int commandLength = Word(data, offset);
                int command = Word(data, offset + 2);
                byte parameter = (commandLength >= 5) ? data[offset + 4] : (byte)0;
                List<byte> payload = null;
                int answer = command + 1;
                switch (command)
                {
                    case 0x08: // scan request
                        byte[] serial = Encoding.ASCII.GetBytes(mOptions["serial"]);
                        payload = new List<byte> { (byte)Option("type", 1), (byte)Option("in-use", 0),
                            (byte)Option("interfaces", 1), 0, (byte)(serial.Length >> 8), (byte)serial.Length };
                        payload.AddRange(serial);
                        break;
                    case 0x10: // channel info request
                        answer = 0x12;
                        payload = new List<byte> { parameter, (byte)Option("channel", 0), (byte)Option("bandwidth", 0),
                            (byte)Option("rate", 0), (byte)Option("power", 0), 0 };
                        break;
                    case 0x0e: // MAC request
                        byte[] mac = mOptions["mac"].Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
                        mac[5] += (byte)(parameter - 1);
                        payload = new List<byte> { parameter, 0 };
                        payload.AddRange(mac);
                        break;
                    case 0x0a: // hardware request
                        payload = new List<byte> { 0, 0, 0, (byte)(mOptions.ContainsKey("gnss") ? 0x20 : 0) };
                        break;
                    case 0x3e: // halt
                        Console.WriteLine("{0} halted", mOptions["serial"]);
                        Environment.Exit(0);
                        break;
                }
                if (payload != null)
                {
                    reply.AddRange(new byte[] { (byte)((payload.Count + 4) >> 8), (byte)(payload.Count + 4), 0, (byte)answer });
                    reply.AddRange(payload);
                    reply[15]++;
                }
                offset += Math.Max(commandLength, 4);
            }
            return (reply[15] > 0) ? reply : null;
        }

        static int Word(byte[] data, int offset)
        {
            return (data[offset] << 8) | data[offset + 1];
        }
    }
}
