/*
 * Checks the Control dialog against a board that the test plays on loopback TCP port 9761. Button
 * clicks must put exact command bytes on the link, and bytes written back must show in the dialog
 * as hex and move its power and source buttons. Each test runs on the window's thread through
 * Ui.Run, so it waits with Ui.Until or Ui.Pump, which pump the window's events, and it closes the
 * dialogs it opened.
 */
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlbeLix.Tests
{
    public class ControlTests
    {
        [Fact]
        public void Buttons_send_their_commands_to_the_serial_port()
        {
            Ui.Run(() =>
            {
                NetworkStream board = Ui.Open("ctmsiCONTROL");
                Control control = Ui.Main.CT[0];
                Assert.True(control.Visible);

                Ui.Click(control, "btGET_POWER");
                Assert.Equal(new byte[] { 0xC8, 0x3F }, Ui.Read(board, 2));
                // No power button has been checked yet, so this click must send nothing; any bytes
                // it sent would come ahead of C8 31 in the read below.
                Ui.Click(control, "btPOWER_SET");
                control.rbPOWERON.Checked = true;
                Ui.Click(control, "btPOWER_SET");
                Assert.Equal(new byte[] { 0xC8, 0x31 }, Ui.Read(board, 2));
                control.rbPOWEROFF.Checked = true;
                Ui.Click(control, "btPOWER_SET");
                Assert.Equal(new byte[] { 0xC8, 0x30 }, Ui.Read(board, 2));

                Ui.Click(control, "btGET_INPUT");
                Assert.Equal(new byte[] { 0x98, 0x3F }, Ui.Read(board, 2));
                control.rbPC.Checked = true;
                Ui.Click(control, "btSET_INPUT");
                // PC is source 0x4131, sent after 98 as its high byte and then its low byte; SDI2
                // below is 0x4532.
                Assert.Equal(new byte[] { 0x98, 0x41, 0x31 }, Ui.Read(board, 3));
                control.rbSDI2.Checked = true;
                Ui.Click(control, "btSET_INPUT");
                Assert.Equal(new byte[] { 0x98, 0x45, 0x32 }, Ui.Read(board, 3));
                Ui.Click(control, "btINCINPUT");
                Assert.Equal(new byte[] { 0x98, 0x2B }, Ui.Read(board, 2));
                Ui.Click(control, "btDECINPUT");
                Assert.Equal(new byte[] { 0x98, 0x2D }, Ui.Read(board, 2));
                control.Close();
            });
        }

        [Fact]
        public void Replies_check_power_and_source_and_show_as_hex()
        {
            Ui.Run(() =>
            {
                NetworkStream board = Ui.Open("ctmsiCONTROL");
                Control control = Ui.Main.CT[0];

                // The power reply C8 3F 30 must show as C83F30, in uppercase hex with no
                // separators, and check the off button; a last byte of 31 checks the on button.
                Ui.Write(board, 0xC8, 0x3F, 0x30);
                Assert.True(Ui.Until(() => control.tbRS.Text == "C83F30"));
                Assert.True(control.rbPOWEROFF.Checked);
                Ui.Write(board, 0xC8, 0x3F, 0x31);
                Assert.True(Ui.Until(() => control.tbRS.Text == "C83F31"));
                Assert.True(control.rbPOWERON.Checked);
                Ui.Write(board, 0x98, 0x3F, 0x45, 0x32);
                Assert.True(Ui.Until(() => control.tbRS.Text == "983F4532"));
                Assert.True(control.rbSDI2.Checked);
                // A reply longer than 255 bytes.
                Ui.Write(board, Enumerable.Repeat((byte)0x11, 300).ToArray());
                // 300 bytes make 600 hex digits, so a reply that is cut short, or shown only in
                // part, fails to match within Until's five seconds.
                Assert.True(Ui.Until(() => control.tbRS.Text == string.Concat(Enumerable.Repeat("11", 300))));
                control.Close();
            });
        }

        [Fact]
        public void Replies_that_come_together_on_several_links_each_reach_their_own_dialog()
        {
            Ui.Run(() =>
            {
                byte[] reply = Ui.SearchReply("BOARD1", new byte[6], "MODEL");
                Ui.Search(("127.0.0.1", reply), ("127.0.0.1", reply), ("127.0.0.1", reply));
                NetworkStream first = Ui.Accept(0, "ctmsiCONTROL"), second = Ui.Accept(1, "ctmsiCONTROL");
                NetworkStream third = Ui.Accept(2, "ctmsiNETWORK");
                // The Network dialog's six-byte settings request is taken off its link first.
                Ui.Read(third, 6);

                // The window handles none of them until all three have been read.
                Ui.Write(third, NetworkTests.Reply.Concat(NetworkTests.Settings).ToArray());
                // Sleep blocks the window's thread without pumping its events, so the three
                // replies arrive in this order while none of them is handled.
                Thread.Sleep(300);
                Ui.Write(first, 0xC8, 0x3F, 0x31);
                Thread.Sleep(300);
                Ui.Write(second, 0x98, 0x3F, 0x42, 0x31);
                Thread.Sleep(300);
                // Until pumps events, and the second dialog must show only its own reply. Pump
                // then gives the other two replies time to be handled.
                Assert.True(Ui.Until(() => Ui.Main.CT[1].tbRS.Text == "983F4231"));
                Ui.Pump(300);
                // The first dialog must show the power reply from its own link, not the source
                // reply that came later on another link.
                Assert.Equal("C83F31", Ui.Main.CT[0].tbRS.Text);
                Assert.True(Ui.Main.CT[0].rbPOWERON.Checked);
                Assert.StartsWith("BOARD1", Ui.Find<TextBox>(Ui.Main.NT[2], "tbNetworkID").Text);
                Ui.Main.CT[0].Close();
                Ui.Main.CT[1].Close();
                Ui.Main.NT[2].Close();
            });
        }

        [Fact]
        public void Send_packs_typed_hex_and_refuses_other_text()
        {
            Ui.Run(() =>
            {
                NetworkStream board = Ui.Open("ctmsiCONTROL");
                Control control = Ui.Main.CT[0];

                // No buttons are queued, so each box is closed with its first button and its text
                // is kept in Boxes.
                Ui.Answer();
                // An empty command, an odd count of hex digits and a pair that is not hex are each
                // refused with a box, in that order.
                foreach (string text in new[] { "", "c83", "c8zz" })
                {
                    control.tbCOMMAND.Text = text;
                    Ui.Click(control, "btSEND");
                }
                Assert.Equal(new[] { "Null Command", "Incorrect format", "Incorrect format" }, Ui.Boxes);
                control.tbCOMMAND.Text = "c83f";
                Ui.Click(control, "btSEND");
                Assert.Equal(new byte[] { 0xC8, 0x3F }, Ui.Read(board, 2));
                control.Close();
            });
        }

        [Fact]
        public void A_board_that_refuses_is_reported_and_the_next_search_shows_no_error()
        {
            Ui.Run(() =>
            {
                Ui.Search(("127.0.0.1", Ui.SearchReply("BOARD1", new byte[6], "MODEL")),
                    ("127.0.0.2", Ui.SearchReply("BOARD2", new byte[6], "MODEL")));
                Ui.Answer();
                Ui.Choose(1, "ctmsiCONTROL");
                Assert.Equal("127.0.0.2 can not connect", Ui.Boxes[Ui.Boxes.Count - 1]);

                // A new search with no replies must show no box, so the earlier refusal leaves no
                // error behind.
                Ui.Answer();
                Ui.Search();
                Assert.Empty(Ui.Boxes);
            });
        }
    }
}
