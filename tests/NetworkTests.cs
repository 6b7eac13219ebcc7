/*
 * Checks the Network dialog against a board that the test plays on loopback TCP port 5009. A frame
 * is FF FE, then a two-byte little-endian length that counts the six-byte header, then a command
 * and its complement. Command 0x51 asks for the 27 settings bytes and 0x50 sets them. Open answers
 * the dialog's first request, so each test starts from the fields in Settings.
 */
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlbeLix.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// A length of 6 is the header alone, so the request carries no payload.
        /// </summary>
        static readonly byte[] Request = { 0xFF, 0xFE, 0x06, 0x00, 0x51, 0xAE };

        /// <summary>
        /// A length of 0x21 is 33: the 6-byte header plus the 27 settings bytes.
        /// </summary>
        internal static readonly byte[] Reply = { 0xFF, 0xFE, 0x21, 0x00, 0x51, 0xAE };

        // ID BOARD1, MAC 00 1A 2B 3C 4D 5E, IP 10.77.0.2, gateway 10.77.0.1, mask 255.255.255.0, DHCP on.
        internal static readonly byte[] Settings =
        {
            0x42, 0x4F, 0x41, 0x52, 0x44, 0x31, 0x00, 0x00, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E,
            10, 77, 0, 2, 10, 77, 0, 1, 255, 255, 255, 0, 1
        };

        /// <summary>Opens the dialog on a board that answers its request with Settings.</summary>
        static Network Open(out NetworkStream board)
        {
            board = Ui.Open("ctmsiNETWORK");
            Assert.Equal(Request, Ui.Read(board, 6));
            Ui.Write(board, Reply.Concat(Settings).ToArray());
            Network network = Ui.Main.NT[0];
            // The ID is padded with NULs to 8 bytes, so only its start is compared.
            Assert.True(Ui.Until(() => Ui.Find<TextBox>(network, "tbNetworkID").Text.StartsWith("BOARD1")));
            return network;
        }

        [Fact]
        public void Opening_asks_for_the_settings_and_shows_them_and_Load_asks_again()
        {
            Ui.Run(() =>
            {
                Network network = Open(out NetworkStream board);
                DataGridView mac = network.dgvMacAddress;

                Assert.Equal(new[] { "00", "1A", "2B", "3C", "4D", "5E" },
                    mac.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value));
                Assert.True(Ui.Find<RadioButton>(network, "rbDHCP_On").Checked);
                Assert.Equal("010.077.000.002", Ui.Find<MaskedTextBox>(network, "mtbIpAddress").Text);
                Assert.Equal("255.255.255.000", Ui.Find<MaskedTextBox>(network, "mtbSubnet").Text);
                Assert.Equal("010.077.000.001", Ui.Find<MaskedTextBox>(network, "mtbGateway").Text);
                mac.Rows[0].Selected = true;
                Assert.False(mac.Rows[0].Selected);

                Ui.Click(network, "btLoad");
                Assert.Equal(Request, Ui.Read(board, 6));
                // The same settings with the last byte, DHCP, set to 0 must switch the dialog to
                // DHCP off.
                Ui.Write(board, Reply.Concat(Settings.Take(26)).Concat(new byte[] { 0 }).ToArray());
                Assert.True(Ui.Until(() => Ui.Find<RadioButton>(network, "rbDHCP_Off").Checked));
                network.Close();
            });
        }

        [Fact]
        public void Apply_sends_the_fields_once_confirmed()
        {
            Ui.Run(() =>
            {
                // The dialog is made under a locale whose decimal separator is a comma.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // This culture's decimal separator is a comma, yet the frame sent must still hold
                // the same octets.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Network network;
                NetworkStream board;
                try
                {
                    network = Open(out board);
                }
                finally
                {
                    // The old culture is restored even if Open fails, so later steps and tests run
                    // under it.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                Ui.Find<RadioButton>(network, "rbDHCP_Off").Checked = true;
                // Twelve characters, of which only the first 8 fit the ID field, as the expected
                // payload shows.
                Ui.Find<TextBox>(network, "tbNetworkID").Text = "NEWNAME-LONG";
                // The IP fills payload bytes 14 to 17, so 009 turns byte 17 into 9.
                Ui.Find<MaskedTextBox>(network, "mtbIpAddress").Text = "010.077.000.009";

                // Answering No must leave the frame unsent; otherwise its bytes would come ahead
                // of the 0x50 frame in the read below.
                Ui.Answer("No");
                Ui.Click(network, "bApply");
                Assert.Equal(new[] { "Are you sure?" }, Ui.Boxes);
                Ui.Answer("Yes");
                Ui.Click(network, "bApply");

                byte[] payload = Settings.ToArray();
                "NEWNAME-".Select(c => (byte)c).ToArray().CopyTo(payload, 0);
                payload[17] = 9;
                payload[26] = 0;
                Assert.Equal(new byte[] { 0xFF, 0xFE, 0x21, 0x00, 0x50, 0xAF }.Concat(payload), Ui.Read(board, 33));
                Assert.False(network.Visible);
            });
        }

        [Fact]
        public void Address_boxes_follow_the_mode_and_keep_their_octets_valid()
        {
            Ui.Run(() =>
            {
                Network network = Open(out NetworkStream board);
                GroupBox addresses = Ui.Find<GroupBox>(network, "gbStatic");
                MaskedTextBox ip = Ui.Find<MaskedTextBox>(network, "mtbIpAddress");

                // The Settings that Open sends have DHCP on, so the static address group starts
                // disabled.
                Assert.False(addresses.Enabled);
                Ui.Find<RadioButton>(network, "rbDHCP_Off").Checked = true;
                Assert.True(addresses.Enabled);
                Ui.Find<RadioButton>(network, "rbDHCP_On").Checked = true;
                Assert.False(addresses.Enabled);

                // An octet above 255 is refused, and the box keeps its previous text.
                ip.Text = "300.077.000.002";
                Assert.Equal("010.077.000.002", ip.Text);

                // The address is incomplete. Yes confirms the apply, and OK closes the error box
                // that follows.
                ip.Text = "010.077";
                Ui.Answer("Yes", "OK");
                Ui.Click(network, "bApply");
                Assert.Equal(new[] { "Are you sure?", "Invalid IP Address" }, Ui.Boxes);
                // The refused apply sent nothing, because the next six bytes on the link are
                // Load's request.
                Ui.Click(network, "btLoad");
                Assert.Equal(Request, Ui.Read(board, 6));
                network.Close();
            });
        }
    }
}
