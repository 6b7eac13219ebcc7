// Stand-in for a display controller board, for running the program by hand where no board is:
// a plain replacement, not the board's firmware. It answers the search on UDP port 3009, plays
// the display's serial line on TCP port 9761 and keeps the network settings on TCP port 5009,
// all from its own state. Start it with run-device beside this file.
// Usage: mono Board.exe ID MAC MODEL, with MAC as 00.1A.2B.3C.4D.5E
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AlbeLix.Stubs
{
    static class Board
    {
        static readonly object state = new object();

        // ID 8, MAC 6, IP 4, Gateway 4, Subnet 4, DHCP 1: the layout of the 0x50 and 0x51 payloads.
        static byte[] settings = new byte[27];

        static byte[] model = new byte[10];

        static byte power = 0x31;

        // The nine sources in the order that the Control dialog lists them: PC, CVBS1, CVBS2,
        // S-VIDEO, YPbPr, SDI1, SDI2, DVI, HDMI.
        static readonly int[] sources = { 0x4131, 0x4231, 0x4232, 0x4331, 0x4431, 0x4531, 0x4532, 0x4631, 0x4831 };

        static int source = 0x4131;

        static void Main(string[] args)
        {
            Encoding.ASCII.GetBytes(args[0]).Take(8).ToArray().CopyTo(settings, 0);
            args[1].Split('.', ':', '-').Select(b => Convert.ToByte(b, 16)).ToArray().CopyTo(settings, 8);
            Encoding.ASCII.GetBytes(args[2]).Take(10).ToArray().CopyTo(model, 0);
            settings[26] = 1;
            // IP, gateway and mask start from the first interface other than loopback.
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties properties = nic.GetIPProperties();
                UnicastIPAddressInformation own = properties.UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == AddressFamily.InterNetwork);
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || own == null) continue;
                own.Address.GetAddressBytes().CopyTo(settings, 14);
                GatewayIPAddressInformation gateway = properties.GatewayAddresses.FirstOrDefault(g => g.Address.AddressFamily == AddressFamily.InterNetwork);
                if (gateway != null) gateway.Address.GetAddressBytes().CopyTo(settings, 18);
                own.IPv4Mask.GetAddressBytes().CopyTo(settings, 22);
                break;
            }
            Serve(9761, Serial);
            Serve(5009, Network);
            Search();
        }

        /// <summary>Answers "wQBM" to the sender's address, port 3009: QBOX, ID, MAC, DHCP, SetID, model name.</summary>
        static void Search()
        {
            using (var udp = new UdpClient(3009))
            {
                var sender = new IPEndPoint(IPAddress.Any, 0);
                while (true)
                {
                    byte[] datagram = udp.Receive(ref sender);
                    if (Encoding.ASCII.GetString(datagram) != "wQBM") continue;
                    byte[] reply;
                    lock (state)
                    {
                        reply = Encoding.ASCII.GetBytes("QBOX").Concat(settings.Take(14)).Concat(new byte[] { settings[26], 0 }).Concat(model).ToArray();
                    }
                    udp.Send(reply, reply.Length, new IPEndPoint(sender.Address, 3009));
                }
            }
        }

        /// <summary>
        /// Takes each connection on its own thread. answer takes one whole command from the front
        /// of what has come and returns its reply, empty for none, or null while none is whole.
        /// </summary>
        static void Serve(int port, Func<List<byte>, byte[]> answer)
        {
            var listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Talk(client, answer)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static void Talk(TcpClient client, Func<List<byte>, byte[]> answer)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    var pending = new List<byte>();
                    var buffer = new byte[1024];
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        pending.AddRange(buffer.Take(count));
                        for (byte[] reply; (reply = answer(pending)) != null; )
                        {
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// The display's serial line: C8 3F gets the power and C8 30 or C8 31 sets it; 98 3F gets
        /// the source, 98 2B and 98 2D step it and 98 source n sets it. Each set or step is answered
        /// as a get; other bytes get no answer.
        /// </summary>
        static byte[] Serial(List<byte> pending)
        {
            if (pending.Count == 0) return null;
            byte command = pending[0];
            if (command != 0xC8 && command != 0x98)
            {
                pending.RemoveAt(0);
                return new byte[0];
            }
            if (pending.Count < 2) return null;
            byte what = pending[1];
            lock (state)
            {
                if (command == 0xC8)
                {
                    pending.RemoveRange(0, 2);
                    if (what == 0x30 || what == 0x31) power = what;
                    else if (what != 0x3F) return new byte[0];
                    return new byte[] { 0xC8, 0x3F, power };
                }
                int length = what == 0x3F || what == 0x2B || what == 0x2D ? 2 : 3;
                if (pending.Count < length) return null;
                if (length == 3) source = what << 8 | pending[2];
                else if (what != 0x3F) source = sources[(Array.IndexOf(sources, source) + (what == 0x2B ? 1 : sources.Length - 1)) % sources.Length];
                pending.RemoveRange(0, length);
                return new byte[] { 0x98, 0x3F, (byte)(source >> 8), (byte)source };
            }
        }

        /// <summary>
        /// Frames FF FE, length (2 bytes, little-endian, header included), command, its complement,
        /// payload. 0x51 is answered with the settings; 0x50 stores its 27-byte payload as them.
        /// </summary>
        static byte[] Network(List<byte> pending)
        {
            if (pending.Count < 6) return null;
            int length = pending[2] | pending[3] << 8;
            if (pending[0] != 0xFF || pending[1] != 0xFE || (pending[4] ^ pending[5]) != 0xFF || length < 6)
            {
                pending.RemoveAt(0);
                return new byte[0];
            }
            if (pending.Count < length) return null;
            byte command = pending[4];
            byte[] payload = pending.Skip(6).Take(length - 6).ToArray();
            pending.RemoveRange(0, length);
            lock (state)
            {
                if (command == 0x50 && payload.Length == settings.Length) settings = payload;
                if (command != 0x51) return new byte[0];
                return new byte[] { 0xFF, 0xFE, 6 + 27, 0, 0x51, 0xAE }.Concat(settings).ToArray();
            }
        }
    }
}
