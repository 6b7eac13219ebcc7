using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlbeLix.Tests
{
    /// <summary>
    /// Runs the program's main window as Program.Main does, on a thread of its own, and runs each
    /// test's steps there. The test itself plays the boards on loopback.
    /// </summary>
    static class Ui
    {
        static Main main;
        static readonly Queue<string> answers = new Queue<string>();
        static readonly TcpListener serialPort = Listen(9761), networkPort = Listen(5009);

        /// <summary>The text of each message box shown since the last Answer.</summary>
        public static readonly List<string> Boxes = new List<string>();

        public static Main Main
        {
            get
            {
                lock (answers)
                {
                    if (main == null) Start();
                }
                return main;
            }
        }

        static void Start()
        {
            Properties.Settings.Default["SearchAddress"] = "127.0.0.1";
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += CloseBoxes;
                timer.Start();
                main = new Main();
                main.Shown += delegate { shown.Set(); };
                Application.Run(main);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }

        /// <summary>Runs the steps on the window's thread, where the program handles its events.</summary>
        public static void Run(Action steps)
        {
            ExceptionDispatchInfo failure = null;
            Main.Invoke(new MethodInvoker(() =>
            {
                try { steps(); }
                catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
            }));
            failure?.Throw();
        }

        /// <summary>Pumps the window's events until done holds, for five seconds at most.</summary>
        public static bool Until(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(5); !done(); Thread.Sleep(10))
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
            }
            return true;
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            Until(() => DateTime.Now > end);
        }

        /// <summary>Clears Boxes; the next boxes are closed with these buttons in turn, any other with its first.</summary>
        public static void Answer(params string[] buttons)
        {
            Boxes.Clear();
            answers.Clear();
            foreach (string button in buttons) answers.Enqueue(button);
        }

        static void CloseBoxes(object sender, EventArgs e)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (box == null) return;
            Boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            List<Button> buttons = box.Controls.OfType<Button>().ToList();
            (buttons.FirstOrDefault(b => answers.Count > 0 && b.Text == answers.Peek()) ?? buttons[0]).PerformClick();
            if (answers.Count > 0) answers.Dequeue();
        }

        public static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>A board's 30-byte search reply: QBOX, ID, MAC, DHCP, SetID, model name.</summary>
        public static byte[] SearchReply(string id, byte[] mac, string model)
        {
            return Encoding.ASCII.GetBytes("QBOX" + id.PadRight(8, '\0')).Concat(mac)
                .Concat(new byte[] { 1, 0 }).Concat(Encoding.ASCII.GetBytes(model.PadRight(10, '\0'))).ToArray();
        }

        /// <summary>Clicks Search and answers it with each reply, sent from its loopback address.</summary>
        public static ListView Search(params (string from, byte[] reply)[] boards)
        {
            Click(Main, "btSEARCH");
            // A search may start a new receiver on port 3009; it is given time to bind.
            Pump(300);
            foreach (var board in boards)
            {
                using (var udp = new UdpClient(new IPEndPoint(IPAddress.Parse(board.from), 0)))
                {
                    udp.Send(board.reply, board.reply.Length, "127.0.0.1", 3009);
                }
            }
            Pump(300);
            return Main.lvNetwork;
        }

        /// <summary>Lists one board on 127.0.0.1, chooses a context menu item on its row, and returns the board's end of the connection.</summary>
        public static NetworkStream Open(string item)
        {
            Search(("127.0.0.1", SearchReply("BOARD1", new byte[6], "MODEL")));
            return Accept(0, item);
        }

        /// <summary>Chooses a context menu item on a row of a board on 127.0.0.1, and returns the board's end of the connection.</summary>
        public static NetworkStream Accept(int row, string item)
        {
            Choose(row, item);
            TcpListener port = item == "ctmsiCONTROL" ? serialPort : networkPort;
            Assert.True(Until(port.Pending));
            TcpClient board = null;
            while (port.Pending()) board = port.AcceptTcpClient();
            board.ReceiveTimeout = 2000;
            return board.GetStream();
        }

        public static void Choose(int row, string item)
        {
            Main.lvNetwork.Items[row].Selected = true;
            Main.lvNetwork.Items[row].Focused = true;
            Main.lvNetwork.ContextMenuStrip.Items[item].PerformClick();
        }

        /// <summary>Reads what has come, at least count bytes, waiting two seconds at most.</summary>
        public static byte[] Read(NetworkStream stream, int count)
        {
            var got = new List<byte>();
            var buffer = new byte[256];
            while (got.Count < count)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n == 0) break;
                got.AddRange(buffer.Take(n));
            }
            return got.ToArray();
        }

        public static void Write(NetworkStream stream, params byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        static TcpListener Listen(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }
    }
}
