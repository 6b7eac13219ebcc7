/*
 * Finds devices on the local network over UDP and keeps up to 50 TCP links to them, passing the
 * bytes it receives to the main form. The constructor records the IPv4 addresses of interfaces
 * that are up and whose masks start 255.255, starts a background UDP listener and starts a
 * one-second timer. FindDevice sends a probe to the address in settings and opens a five-tick
 * window, after which the timer closes the listener. Search replies and TCP data are read off the
 * UI thread and handed to the form with BeginInvoke, so link, LinkCnt, serialBuffer and the form's
 * handlers are touched on the UI thread. Connect must succeed for a slot before SendIpBoard or
 * SendSerial will write to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AlbeLix
{
	public class Tcpc
	{
		/// <summary>
		/// Holds what one search reply says about a device. The array sizes match the copy lengths
		/// in InvokeMethod_Search: 8 bytes of ID, 6 of Mac and 10 of Version. Gateway and Subnet
		/// are not filled in this class.
		/// </summary>
		public class Link
		{
			public byte[] ID;

			public byte[] Mac;

			public byte[] Gateway;

			public byte[] Subnet;

			public byte[] Version;

			public byte DHCP;

			public byte SetID;

			public string IpAddress;

			public Link()
			{
				DHCP = 1;
				IpAddress = null;
				Mac = new byte[6];
				Gateway = new byte[4];
				Subnet = new byte[4];
				ID = new byte[8];
				Version = new byte[10];
				SetID = 0;
			}
		}

		public delegate void InvokeDelegate();

		/// <summary>
		/// Signature of InvokeMethod_Search, so ReceiveData can pass its three values as the object
		/// array of BeginInvoke.
		/// </summary>
		public delegate void MyDelegate(Label myl, byte[] reply, IPAddress ip);

		/// <summary>
		/// Number of search replies stored in link since the last FindDevice or ClearLinkdata. It
		/// is also the index the next reply is written to.
		/// </summary>
		public int LinkCnt;

		/// <summary>
		/// Reset by FindDevice; PRC holds 100 preallocated entries.
		/// </summary>
		public int PRCCnt;

		public Link[] link = new Link[100];

		public Link[] PRC = new Link[100];

		/// <summary>
		/// One TCP connection per slot index 0–49. A non-null entry is what Connected treats as
		/// live, and stream and ClientIPAddr use the same index.
		/// </summary>
		private TcpClient[] client = new TcpClient[50];

		/// <summary>
		/// Its length, 1512, sets the size of every per-read buffer in ReceivedData.
		/// </summary>
		public byte[] tmpBuffer;

		public string[] ClientIPAddr = new string[50];

		private NetworkStream[] stream = new NetworkStream[50];

		/// <summary>
		/// Points at the newest serial chunk. InvokeMethod_Serial replaces it, and the form reads
		/// it through GetSerial.
		/// </summary>
		public byte[] serialBuffer;

		/// <summary>
		/// Only the worker started by the latest successful Connect is kept here.
		/// </summary>
		private BackgroundWorker bwReceiver;

		public System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

		public bool ping_ok;

		/// <summary>
		/// addr and mask are parallel: entry i of mask is the IPv4 mask of entry i of addr.
		/// </summary>
		public ArrayList addr;

		public ArrayList mask;

		public ArrayList iplist;

		public IPAddress ThisIP;

		private static Main p;

		/// <summary>
		/// Ticks left in the search window. FindDevice sets it to 5, and Timer_TickTask counts it
		/// down once per second.
		/// </summary>
		private int rdCount;

		/// <summary>
		/// UDP listener created by the receive thread and closed by the timer, so both threads
		/// share it.
		/// </summary>
		private UdpClient rclient;

		private Thread receiveThread;

		public int serialLength;

		/// <summary>
		/// Reports only whether the slot holds a client object; it does not probe the socket.
		/// </summary>
		public bool Connected(int c)
		{
			if (client[c] != null)
			{
				return true;
			}
			return false;
		}

		public Tcpc(Main P)
		{
			p = P;
			for (int i = 0; i < 20; i++)
			{
				client[i] = null;
			}
			tmpBuffer = new byte[1512];
			addr = new ArrayList();
			mask = new ArrayList();
			serialBuffer = new byte[1512];
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (networkInterface.OperationalStatus != OperationalStatus.Up)
				{
					continue;
				}
				foreach (UnicastIPAddressInformation unicastAddress in networkInterface.GetIPProperties().UnicastAddresses)
				{
					// The first two octets of the mask's own bytes, read together. This test keeps
					// only masks whose first two octets are 255, such as 255.255.x.x.
					if (unicastAddress.IPv4Mask != null && BitConverter.ToUInt16(unicastAddress.IPv4Mask.GetAddressBytes(), 0) == 65535)
					{
						addr.Add(unicastAddress.Address);
						mask.Add(unicastAddress.IPv4Mask);
					}
				}
			}
			receiveThread = new Thread(ReceiveData);
			receiveThread.IsBackground = true;
			receiveThread.Start();
			timer.Enabled = true;
			timer.Interval = 1000;
			timer.Tick += Timer_TickTask;
			timer.Start();
			// Both tables keep 100 preallocated Link objects, so the search handler can write
			// straight into link[LinkCnt] without a null check.
			for (int j = 0; j < 100; j++)
			{
				link[j] = new Link();
				PRC[j] = new Link();
			}
		}

		public void ClearLinkdata()
		{
			LinkCnt = 0;
			for (int i = 0; i < 100; i++)
			{
				link[i] = new Link();
			}
		}

		/// <summary>
		/// Closing the stream before the client and then clearing the slot makes Connected false.
		/// That ends the slot's read loop once its pending Read returns or throws.
		/// </summary>
		public void Close(int idx)
		{
			try
			{
				if (client[idx] != null)
				{
					stream[idx].Close();
					client[idx].Close();
					client[idx] = null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// With rdCount at 5 and the 1000 ms interval, the ticks take it to 4, 3, 2, 1 and 0. On
		/// the fifth tick, about five seconds after FindDevice, the listener is closed; at 0 later
		/// ticks do nothing.
		/// </summary>
		public void Timer_TickTask(object sender, EventArgs e)
		{
			if (rdCount > 0)
			{
				rdCount--;
				if (rdCount == 0 && rclient != null)
				{
					rclient.Close();
				}
			}
		}

		/// <summary>
		/// Listens for search replies on UDP port 3009 on any address. Only datagrams whose first
		/// four bytes match the fixed marker go on; a shorter datagram throws on the index test and
		/// is dropped by the inner catch. Closing rclient from Timer_TickTask makes Receive throw,
		/// which the same catch swallows, and the loop test then decides whether to keep going.
		/// </summary>
		private void ReceiveData()
		{
			try
			{
				rclient = new UdpClient(3009);
				IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 3009);
				while (rclient.Client != null)
				{
					try
					{
						byte[] datagram = rclient.Receive(ref remoteEP);
						object[] args = { new Label(), datagram, remoteEP.Address };
						if (datagram[0] == 81 && datagram[1] == 66 && datagram[2] == 79 && datagram[3] == 88)
						{
							// Replies are appended on the UI thread so that LinkCnt and link are
							// only ever changed on one thread.
							p.BeginInvoke(new MyDelegate(InvokeMethod_Search), args);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception ex) when (!(ex is ThreadAbortException))
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Starts a search: it clears the counters, reopens the five-tick window and restarts the
		/// listener thread if that thread has ended. The probe goes to the SearchAddress setting on
		/// port 3009 only when myip passes the == test against an entry of addr, and at most once
		/// because of the break. Send errors are shown in a message box. Replies arrive later
		/// through ReceiveData and InvokeMethod_Search.
		/// </summary>
		public void FindDevice(IPAddress myip)
		{
			// Only the counters are reset; the Link objects are reused, so any field a new reply
			// does not set keeps its old value.
			LinkCnt = 0;
			PRCCnt = 0;
			rdCount = 5;
			if (!receiveThread.IsAlive)
			{
				receiveThread = new Thread(ReceiveData);
				receiveThread.IsBackground = true;
				receiveThread.Start();
			}
			foreach (IPAddress item in addr)
			{
				if (item == myip)
				{
					ThisIP = myip;
					UdpClient udpClient = new UdpClient(AddressFamily.InterNetwork);
					IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.SearchAddress), 3009);
					try
					{
						byte[] bytes = Encoding.ASCII.GetBytes("wQBM");
						udpClient.Send(bytes, bytes.Length, remoteEP);
						udpClient.Close();
						break;
					}
					catch (Exception ex)
					{
						udpClient.Close();
						MessageBox.Show(ex.Message);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Opens a TCP connection in slot idx and, on success, starts that slot's read loop. Any
		/// client already in the slot is closed first. Returns false on a null server, a timeout or
		/// a connect error; each failure after the new TcpClient is created leaves the slot null.
		/// </summary>
		public bool Connect(int idx, string server, int port, string message)
		{
			if (client[idx] != null)
			{
				client[idx].Close();
			}
			if (server == null)
			{
				return false;
			}
			client[idx] = new TcpClient();
			// Wait at most 2 seconds for the connect. On timeout or failure the socket is closed and
			// the slot is cleared, so Connected reports false.
			IAsyncResult asyncResult = client[idx].BeginConnect(server, port, null, null);
			WaitHandle asyncWaitHandle = asyncResult.AsyncWaitHandle;
			try
			{
				if (!asyncResult.AsyncWaitHandle.WaitOne(2000))
				{
					client[idx].Close();
					client[idx] = null;
					MessageBox.Show("Target IP(" + server + ") is the invalied address.", "Error", MessageBoxButtons.OK);
					return false;
				}
				// EndConnect throws if the connect failed, which sends control to the catch below.
				client[idx].EndConnect(asyncResult);
				ClientIPAddr[idx] = server;
				stream[idx] = client[idx].GetStream();
				if (bwReceiver != null)
				{
					bwReceiver.CancelAsync();
				}
				// Starts the background read loop for this slot. It must come after stream[idx] is
				// set, because the loop reads from it.
				bwConnector_DoWork(idx);
			}
			catch (Exception ex)
			{
				client[idx].Close();
				client[idx] = null;
				MessageBox.Show(ex.Message);
				return false;
			}
			finally
			{
				// The wait handle is released on every path, including the early timeout return.
				asyncWaitHandle.Close();
			}
			return true;
		}

		/// <summary>
		/// Wraps data in a six-byte header and writes it to slot idx. The header is 0xFF, 0xFE, the
		/// total frame length (low byte, then high byte), the command and the command's bitwise
		/// complement. For 4 data bytes and command 0x51, the frame is 10 bytes long and starts FF
		/// FE 0A 00 51 AE. The length field keeps only the low 16 bits. Returns false when the slot
		/// is empty or the write throws.
		/// </summary>
		public bool SendIpBoard(int idx, byte command, byte[] data)
		{
			try
			{
				if (!Connected(idx))
				{
					return false;
				}
				int length = 6 + data.Length;
				byte[] frame = new byte[length];
				byte[] header = new byte[6]
				{
					0xFF,
					0xFE,
					(byte)length,
					(byte)(length >> 8),
					command,
					(byte)(~command)
				};
				Buffer.BlockCopy(header, 0, frame, 0, 6);
				Buffer.BlockCopy(data, 0, frame, 6, data.Length);
				stream[idx].Write(frame, 0, frame.Length);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Writes the first Length bytes of data to slot idx as they are, with no header. Returns
		/// false when the slot is empty or the write throws.
		/// </summary>
		public bool SendSerial(int idx, byte[] data, int Length)
		{
			try
			{
				if (!Connected(idx))
				{
					return false;
				}
				if (Connected(idx))
				{
					stream[idx].Write(data, 0, Length);
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Creates a new BackgroundWorker whose DoWork handler is StartReceive&lt;idx&gt;, and each
		/// of those calls ReceivedData with its own index. An idx outside 0–49 attaches no handler,
		/// so the worker starts and finishes without reading.
		/// </summary>
		private void bwConnector_DoWork(int idx)
		{
			try
			{
				bwReceiver = new BackgroundWorker();
				bwReceiver.WorkerSupportsCancellation = true;
				if (idx == 0)
				{
					bwReceiver.DoWork += StartReceive0;
				}
				if (idx == 1)
				{
					bwReceiver.DoWork += StartReceive1;
				}
				if (idx == 2)
				{
					bwReceiver.DoWork += StartReceive2;
				}
				if (idx == 3)
				{
					bwReceiver.DoWork += StartReceive3;
				}
				if (idx == 4)
				{
					bwReceiver.DoWork += StartReceive4;
				}
				if (idx == 5)
				{
					bwReceiver.DoWork += StartReceive5;
				}
				if (idx == 6)
				{
					bwReceiver.DoWork += StartReceive6;
				}
				if (idx == 7)
				{
					bwReceiver.DoWork += StartReceive7;
				}
				if (idx == 8)
				{
					bwReceiver.DoWork += StartReceive8;
				}
				if (idx == 9)
				{
					bwReceiver.DoWork += StartReceive9;
				}
				if (idx == 10)
				{
					bwReceiver.DoWork += StartReceive10;
				}
				if (idx == 11)
				{
					bwReceiver.DoWork += StartReceive11;
				}
				if (idx == 12)
				{
					bwReceiver.DoWork += StartReceive12;
				}
				if (idx == 13)
				{
					bwReceiver.DoWork += StartReceive13;
				}
				if (idx == 14)
				{
					bwReceiver.DoWork += StartReceive14;
				}
				if (idx == 15)
				{
					bwReceiver.DoWork += StartReceive15;
				}
				if (idx == 16)
				{
					bwReceiver.DoWork += StartReceive16;
				}
				if (idx == 17)
				{
					bwReceiver.DoWork += StartReceive17;
				}
				if (idx == 18)
				{
					bwReceiver.DoWork += StartReceive18;
				}
				if (idx == 19)
				{
					bwReceiver.DoWork += StartReceive19;
				}
				if (idx == 20)
				{
					bwReceiver.DoWork += StartReceive20;
				}
				if (idx == 21)
				{
					bwReceiver.DoWork += StartReceive21;
				}
				if (idx == 22)
				{
					bwReceiver.DoWork += StartReceive22;
				}
				if (idx == 23)
				{
					bwReceiver.DoWork += StartReceive23;
				}
				if (idx == 24)
				{
					bwReceiver.DoWork += StartReceive24;
				}
				if (idx == 25)
				{
					bwReceiver.DoWork += StartReceive25;
				}
				if (idx == 26)
				{
					bwReceiver.DoWork += StartReceive26;
				}
				if (idx == 27)
				{
					bwReceiver.DoWork += StartReceive27;
				}
				if (idx == 28)
				{
					bwReceiver.DoWork += StartReceive28;
				}
				if (idx == 29)
				{
					bwReceiver.DoWork += StartReceive29;
				}
				if (idx == 30)
				{
					bwReceiver.DoWork += StartReceive30;
				}
				if (idx == 31)
				{
					bwReceiver.DoWork += StartReceive31;
				}
				if (idx == 32)
				{
					bwReceiver.DoWork += StartReceive32;
				}
				if (idx == 33)
				{
					bwReceiver.DoWork += StartReceive33;
				}
				if (idx == 34)
				{
					bwReceiver.DoWork += StartReceive34;
				}
				if (idx == 35)
				{
					bwReceiver.DoWork += StartReceive35;
				}
				if (idx == 36)
				{
					bwReceiver.DoWork += StartReceive36;
				}
				if (idx == 37)
				{
					bwReceiver.DoWork += StartReceive37;
				}
				if (idx == 38)
				{
					bwReceiver.DoWork += StartReceive38;
				}
				if (idx == 39)
				{
					bwReceiver.DoWork += StartReceive39;
				}
				if (idx == 40)
				{
					bwReceiver.DoWork += StartReceive40;
				}
				if (idx == 41)
				{
					bwReceiver.DoWork += StartReceive41;
				}
				if (idx == 42)
				{
					bwReceiver.DoWork += StartReceive42;
				}
				if (idx == 43)
				{
					bwReceiver.DoWork += StartReceive43;
				}
				if (idx == 44)
				{
					bwReceiver.DoWork += StartReceive44;
				}
				if (idx == 45)
				{
					bwReceiver.DoWork += StartReceive45;
				}
				if (idx == 46)
				{
					bwReceiver.DoWork += StartReceive46;
				}
				if (idx == 47)
				{
					bwReceiver.DoWork += StartReceive47;
				}
				if (idx == 48)
				{
					bwReceiver.DoWork += StartReceive48;
				}
				if (idx == 49)
				{
					bwReceiver.DoWork += StartReceive49;
				}
				bwReceiver.RunWorkerAsync();
				// The shared buffer is only cleared here; each read fills a buffer of its own.
				Array.Clear(tmpBuffer, 0, tmpBuffer.Length);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Sorts one read. A chunk that starts with the board header is a board frame: 0xFF 0xFE, a
		/// length high byte of at most 3, and a command followed by its complement. Only command 81
		/// is passed on to the form, and other board frames are dropped. Any other chunk is treated
		/// as serial data.
		/// </summary>
		private void ExecuteReceive(int idx, byte[] buffer, int readBytes)
		{
			try
			{
				// buffer[3] <= 3 limits the frame length to 0x3FF, which is 1023 bytes. The
				// complement test passes when, for example, byte 4 is 0x51 and byte 5 is 0xAE,
				// since 0x51 ^ 0xAE = 0xFF.
				if (buffer[0] == 0xFF && buffer[1] == 0xFE && buffer[3] <= 3 && (buffer[5] ^ buffer[4]) == 255)
				{
					if (buffer[4] == 81)
					{
						p.BeginInvoke(new Action<byte[]>(InvokeMethod_IP_Config), buffer);
					}
					return;
				}
				// Each chunk gets a serial buffer of its own: a two-byte header (index, then the
				// count's low byte) followed by the payload, with room for a full read. The whole
				// count is handed on beside it.
				byte[] serial = new byte[buffer.Length + 2];
				Buffer.BlockCopy(buffer, 0, serial, 2, readBytes);
				serial[0] = (byte)idx;
				serial[1] = (byte)readBytes;
				p.BeginInvoke(new Action<byte[], int>(InvokeMethod_Serial), serial, readBytes);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Read loop for one slot, run on its BackgroundWorker. It ends when the slot is cleared,
		/// when Read returns 0 because the peer closed the connection, or when Read throws.
		/// </summary>
		private void ReceivedData(int idx)
		{
			while (Connected(idx))
			{
				int readBytes = 0;
				// Each read fills a new buffer, which is handed on to the UI-thread handlers, so
				// no later read on any link can overwrite the bytes before they are handled.
				byte[] buffer = new byte[tmpBuffer.Length];
				try
				{
					readBytes = stream[idx].Read(buffer, 0, buffer.Length);
					if (readBytes == 0)
					{
						break;
					}
				}
				catch
				{
					break;
				}
				// A TCP read may return part of a frame or several frames, but ExecuteReceive
				// tests only the start of each chunk.
				ExecuteReceive(idx, buffer, readBytes);
			}
		}

		/// <summary>
		/// The StartReceive handlers differ only in the slot index they pass to ReceivedData.
		/// </summary>
		private void StartReceive0(object sender, DoWorkEventArgs e)
		{
			ReceivedData(0);
		}

		private void StartReceive1(object sender, DoWorkEventArgs e)
		{
			ReceivedData(1);
		}

		private void StartReceive2(object sender, DoWorkEventArgs e)
		{
			ReceivedData(2);
		}

		private void StartReceive3(object sender, DoWorkEventArgs e)
		{
			ReceivedData(3);
		}

		private void StartReceive4(object sender, DoWorkEventArgs e)
		{
			ReceivedData(4);
		}

		private void StartReceive5(object sender, DoWorkEventArgs e)
		{
			ReceivedData(5);
		}

		private void StartReceive6(object sender, DoWorkEventArgs e)
		{
			ReceivedData(6);
		}

		private void StartReceive7(object sender, DoWorkEventArgs e)
		{
			ReceivedData(7);
		}

		private void StartReceive8(object sender, DoWorkEventArgs e)
		{
			ReceivedData(8);
		}

		private void StartReceive9(object sender, DoWorkEventArgs e)
		{
			ReceivedData(9);
		}

		private void StartReceive10(object sender, DoWorkEventArgs e)
		{
			ReceivedData(10);
		}

		private void StartReceive11(object sender, DoWorkEventArgs e)
		{
			ReceivedData(11);
		}

		private void StartReceive12(object sender, DoWorkEventArgs e)
		{
			ReceivedData(12);
		}

		private void StartReceive13(object sender, DoWorkEventArgs e)
		{
			ReceivedData(13);
		}

		private void StartReceive14(object sender, DoWorkEventArgs e)
		{
			ReceivedData(14);
		}

		private void StartReceive15(object sender, DoWorkEventArgs e)
		{
			ReceivedData(15);
		}

		private void StartReceive16(object sender, DoWorkEventArgs e)
		{
			ReceivedData(16);
		}

		private void StartReceive17(object sender, DoWorkEventArgs e)
		{
			ReceivedData(17);
		}

		private void StartReceive18(object sender, DoWorkEventArgs e)
		{
			ReceivedData(18);
		}

		private void StartReceive19(object sender, DoWorkEventArgs e)
		{
			ReceivedData(19);
		}

		private void StartReceive20(object sender, DoWorkEventArgs e)
		{
			ReceivedData(20);
		}

		private void StartReceive21(object sender, DoWorkEventArgs e)
		{
			ReceivedData(21);
		}

		private void StartReceive22(object sender, DoWorkEventArgs e)
		{
			ReceivedData(22);
		}

		private void StartReceive23(object sender, DoWorkEventArgs e)
		{
			ReceivedData(23);
		}

		private void StartReceive24(object sender, DoWorkEventArgs e)
		{
			ReceivedData(24);
		}

		private void StartReceive25(object sender, DoWorkEventArgs e)
		{
			ReceivedData(25);
		}

		private void StartReceive26(object sender, DoWorkEventArgs e)
		{
			ReceivedData(26);
		}

		private void StartReceive27(object sender, DoWorkEventArgs e)
		{
			ReceivedData(27);
		}

		private void StartReceive28(object sender, DoWorkEventArgs e)
		{
			ReceivedData(28);
		}

		private void StartReceive29(object sender, DoWorkEventArgs e)
		{
			ReceivedData(29);
		}

		private void StartReceive30(object sender, DoWorkEventArgs e)
		{
			ReceivedData(30);
		}

		private void StartReceive31(object sender, DoWorkEventArgs e)
		{
			ReceivedData(31);
		}

		private void StartReceive32(object sender, DoWorkEventArgs e)
		{
			ReceivedData(32);
		}

		private void StartReceive33(object sender, DoWorkEventArgs e)
		{
			ReceivedData(33);
		}

		private void StartReceive34(object sender, DoWorkEventArgs e)
		{
			ReceivedData(34);
		}

		private void StartReceive35(object sender, DoWorkEventArgs e)
		{
			ReceivedData(35);
		}

		private void StartReceive36(object sender, DoWorkEventArgs e)
		{
			ReceivedData(36);
		}

		private void StartReceive37(object sender, DoWorkEventArgs e)
		{
			ReceivedData(37);
		}

		private void StartReceive38(object sender, DoWorkEventArgs e)
		{
			ReceivedData(38);
		}

		private void StartReceive39(object sender, DoWorkEventArgs e)
		{
			ReceivedData(39);
		}

		private void StartReceive40(object sender, DoWorkEventArgs e)
		{
			ReceivedData(40);
		}

		private void StartReceive41(object sender, DoWorkEventArgs e)
		{
			ReceivedData(41);
		}

		private void StartReceive42(object sender, DoWorkEventArgs e)
		{
			ReceivedData(42);
		}

		private void StartReceive43(object sender, DoWorkEventArgs e)
		{
			ReceivedData(43);
		}

		private void StartReceive44(object sender, DoWorkEventArgs e)
		{
			ReceivedData(44);
		}

		private void StartReceive45(object sender, DoWorkEventArgs e)
		{
			ReceivedData(45);
		}

		private void StartReceive46(object sender, DoWorkEventArgs e)
		{
			ReceivedData(46);
		}

		private void StartReceive47(object sender, DoWorkEventArgs e)
		{
			ReceivedData(47);
		}

		private void StartReceive48(object sender, DoWorkEventArgs e)
		{
			ReceivedData(48);
		}

		private void StartReceive49(object sender, DoWorkEventArgs e)
		{
			ReceivedData(49);
		}

		public void InvokeMethod_FPGA()
		{
		}

		public void InvokeMethod_Message()
		{
		}

		/// <summary>
		/// Runs on the UI thread. Queued chunks arrive in the order they were posted, and each
		/// replaces the previous one in serialBuffer before GetSerial is called.
		/// </summary>
		public void InvokeMethod_Serial(byte[] data, int length)
		{
			serialBuffer = data;
			serialLength = length;
			p.GetSerial();
		}

		/// <summary>
		/// Runs on the UI thread with the board frame exactly as it was read, header included.
		/// </summary>
		public void InvokeMethod_IP_Config(byte[] data)
		{
			p.SetDataFromAspboard(data);
		}

		/// <summary>
		/// Stores one search reply in link[LinkCnt] and tells the form with AddList. Bytes 0–3 are
		/// the marker checked in ReceiveData, and bytes 4–11 are the ID. A 12-byte reply sets only
		/// the ID and the address. A reply of 30 bytes or more also sets Mac from bytes 12–17, DHCP
		/// and SetID from bytes 18 and 19, and Version from bytes 20–29. Lengths below 12, lengths
		/// 13 to 29 and replies after the 100th are ignored.
		/// </summary>
		public void InvokeMethod_Search(Label myl, byte[] reply, IPAddress ip)
		{
			if (reply == null || LinkCnt < 0 || LinkCnt >= link.Length || reply.Length < 12 || (reply.Length > 12 && reply.Length < 30))
			{
				return;
			}
			Array.Copy(reply, 4, link[LinkCnt].ID, 0, 8);
			link[LinkCnt].IpAddress = ip.ToString();
			if (reply.Length > 12)
			{
				Array.Copy(reply, 12, link[LinkCnt].Mac, 0, 6);
				// Like Mac and Version, these two bytes are taken from the raw reply.
				link[LinkCnt].DHCP = reply[18];
				link[LinkCnt].SetID = reply[19];
				Array.Copy(reply, 20, link[LinkCnt].Version, 0, 10);
			}
			// AddList gets the index before LinkCnt moves past it, so link[index] is already
			// filled when the form reads it.
			p.AddList(LinkCnt);
			LinkCnt++;
		}
	}
}
