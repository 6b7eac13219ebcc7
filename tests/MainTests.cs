/*
 * Checks the main window: its buttons and list columns, how a search fills the list from UDP
 * replies sent to port 3009 from loopback addresses, and when the list's context menu items are
 * enabled.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlbeLix.Tests
{
    public class MainTests
    {
        [Fact]
        public void Window_shows_its_buttons_and_columns_and_builds_both_dialogs()
        {
            Ui.Run(() =>
            {
                Assert.True(Ui.Main.Visible);
                Assert.Equal("Search", Ui.Find<Button>(Ui.Main, "btSEARCH").Text);
                Assert.Equal("Exit", Ui.Find<Button>(Ui.Main, "btEXIT").Text);
                Assert.Equal(new[] { "No", "ID", "IP Address", "MAC Address", "Model" },
                    Ui.Main.lvNetwork.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // Both dialogs can be built on the main window and load an icon; the using blocks
                // dispose of them at once.
                using (var control = new Control(Ui.Main))
                using (var network = new Network(Ui.Main))
                {
                    Assert.NotNull(control.Icon);
                    Assert.NotNull(network.Icon);
                }
            });
        }

        [Fact]
        public void Search_lists_each_board_that_answers_and_clears_the_list_first()
        {
            Ui.Run(() =>
            {
                byte[] first = Ui.SearchReply("BOARD1", new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, "MODEL-A");
                // A full reply whose tag starts with X instead of Q.
                byte[] tagless = Ui.SearchReply("BOARD9", new byte[6], "MODEL-X");
                tagless[0] = (byte)'X';
                // Of these five replies, only the full BOARD1 reply, BOARD2 and the 12-byte BOARD3
                // reply must make rows. The 20-byte copy of the first and the retagged reply make
                // none.
                ListView list = Ui.Search(
                    ("127.0.0.1", first),
                    ("127.0.0.1", first.Take(20).ToArray()),
                    ("127.0.0.1", tagless),
                    ("127.0.0.2", Ui.SearchReply("BOARD2", new byte[6], "MODEL-B")),
                    ("127.0.0.3", Ui.SearchReply("BOARD3", new byte[6], "").Take(12).ToArray()));

                // Search found a local address to send from.
                Assert.Equal(Ui.Main.ctcp.addr[0], Ui.Main.ctcp.ThisIP);
                Assert.Equal(3, list.Items.Count);
                // The MAC shows as six uppercase hex pairs joined by dots, and rows are numbered
                // from 1.
                Assert.Equal(new[] { "1", "BOARD1", "127.0.0.1", "00.1A.2B.3C.4D.5E", "MODEL-A" }, Row(list, 0));
                Assert.Equal(new[] { "2", "BOARD2", "127.0.0.2", "00.00.00.00.00.00", "MODEL-B" }, Row(list, 1));
                // The short BOARD3 reply still carries QBOX and its 8-byte ID, so only the first
                // three columns are checked.
                Assert.Equal(new[] { "3", "BOARD3", "127.0.0.3" }, Row(list, 2).Take(3));

                // A search that no board answers leaves the list empty, so each search removes the
                // rows of the one before.
                Assert.Empty(Ui.Search().Items);
            });
        }

        static string[] Row(ListView list, int row)
        {
            // SearchReply pads the ID to 8 bytes and the model to 10 bytes with NULs, so trailing
            // NULs are trimmed before comparing.
            return list.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd('\0')).ToArray();
        }

        [Fact]
        public void Context_menu_items_are_enabled_only_while_a_row_is_selected()
        {
            Ui.Run(() =>
            {
                ListView list = Ui.Search(("127.0.0.1", Ui.SearchReply("BOARD1", new byte[6], "MODEL")));
                ToolStripItemCollection items = list.ContextMenuStrip.Items;

                // With no row selected both board items are disabled; once a row is selected both
                // are enabled.
                list.ContextMenuStrip.Show(list, 0, 0);
                Assert.False(items["ctmsiCONTROL"].Enabled);
                Assert.False(items["ctmsiNETWORK"].Enabled);
                list.ContextMenuStrip.Close();

                list.Items[0].Selected = true;
                list.ContextMenuStrip.Show(list, 0, 0);
                Assert.True(items["ctmsiCONTROL"].Enabled);
                Assert.True(items["ctmsiNETWORK"].Enabled);
                list.ContextMenuStrip.Close();
            });
        }
    }
}
