/*
 * Lists devices found on the network and opens a control dialog or a network dialog for the chosen
 * row. Search closes each listed row's connection through ctcp, clears the list and link data,
 * then asks ctcp to find devices starting from its first address, and AddList turns each ctcp.link
 * entry into a row. The row index is the shared key: it indexes ctcp.link, the CT and NT dialog
 * arrays and the connection numbers passed to ctcp.Connect, Close and SendIpBoard. GetSerial and
 * SetDataFromAspboard take received data and write it into the dialog of the row it belongs to.
 */
using System;
using System.Windows.Forms;

namespace AlbeLix
{
    public partial class Main : Form
    {
        /// <summary>
        /// Built with this form passed in; it holds the found links and the per-row connections.
        /// </summary>
        public Tcpc ctcp;
        public System.Net.IPAddress host;
        public Control[] CT;
        public Network[] NT;
        /// <summary>
        /// Row last opened from the context menu; SetDataFromAspboard reads it to pick the dialog
        /// to fill.
        /// </summary>
        int selectedRow=0;
        public Main()
        {
            ctcp = new Tcpc(this);
            // Both arrays have 50 slots indexed by list row, so a row index of 50 or more throws
            // IndexOutOfRangeException.
            CT = new Control[50];
            NT = new Network[50];
            InitializeComponent();
        }
        private void btSearch_Click(object sender, EventArgs e)
        {// to search from available network
            // Connection numbers are row indices, so every listed row's connection is closed here,
            // before Clear empties the list that Items.Count is read from.
            for (int i = 0; i < lvNetwork.Items.Count; i++)
            {
                ctcp.Close(i);
            }
            lvNetwork.Items.Clear(); ctcp.ClearLinkdata();
            // With an empty ctcp.addr no search starts and the list stays empty.
            if (ctcp.addr.Count > 0) ctcp.FindDevice((System.Net.IPAddress)ctcp.addr[0]);
        }
        /// <summary>
        /// ListCnt must equal the current item count: one item is added, then Items[ListCnt] is
        /// used to add its columns in the order ID, IP address, MAC, model.
        /// </summary>
        public void AddList(int ListCnt)
        {
            System.Text.Encoding enc = System.Text.Encoding.ASCII;// String 으로 변환
            Char[] charArray = new Char[16];								             //Asp,Id
            // ID is the first 8 bytes and the model name the first 10 bytes, both read as ASCII,
            // with the trailing NUL characters of the 16-char buffer dropped.
            enc.GetChars(ctcp.link[ListCnt].ID, 0, 8, charArray, 0);
            string stID = new String(charArray).TrimEnd('\0');
            enc.GetChars(ctcp.link[ListCnt].Version, 0, 10, charArray, 0); //model Name
            string stVersion = new String(charArray).TrimEnd('\0');
            string stMac;//Mac
            // Six bytes as two-digit uppercase hex joined by dots, e.g. 00 1A 2B 3C 4D 5E gives
            // "00.1A.2B.3C.4D.5E".
            stMac = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}.{4:X2}.{5:X2}", ctcp.link[ListCnt].Mac[0], ctcp.link[ListCnt].Mac[1], ctcp.link[ListCnt].Mac[2], ctcp.link[ListCnt].Mac[3], ctcp.link[ListCnt].Mac[4], ctcp.link[ListCnt].Mac[5]);

            // Row numbers start at 1: link 0 shows as "1".
            lvNetwork.Items.Add(string.Format("{0}", ListCnt + 1));
            lvNetwork.Items[ListCnt].SubItems.Add(stID);
            lvNetwork.Items[ListCnt].SubItems.Add(ctcp.link[ListCnt].IpAddress);
            lvNetwork.Items[ListCnt].SubItems.Add(stMac);
            lvNetwork.Items[ListCnt].SubItems.Add(stVersion);
        }
        private void btEXIT_Click(object sender, EventArgs e)
        {// to quit program
            this.Hide();
            Application.Exit();
        }
        private void ctmsCONTROL_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu items are enabled only while a row is selected; both Click handlers check
            // the selection again.
            if (lvNetwork.SelectedItems.Count == 0)// to enable/disable context menu
            {
                ctmsiCONTROL.Enabled = ctmsiNETWORK.Enabled = false;
                return;
            }
            ctmsiCONTROL.Enabled = ctmsiNETWORK.Enabled = true;
        }
        public void GetSerial()
        {
            // Byte 0 is the list row of the sending device, byte 1 the low byte of the reply length
            // (serialLength holds all of it), and the reply itself starts at byte 2.
            int i = ctcp.serialBuffer[0];
            // Byte 4 0x31 checks power on and 0x30 power off; any other value leaves both radio
            // buttons as they are. The dialog CT[i] must already exist for the row named in byte
            // 0.
            if (ctcp.serialBuffer[2] == 0xC8 && ctcp.serialBuffer[3] == 0x3F)
            {// Power status
                if (ctcp.serialBuffer[4] == 0x31)
                {
                    CT[i].rbPOWERON.Checked = true;
                }
                else if (ctcp.serialBuffer[4] == 0x30)
                {
                    CT[i].rbPOWEROFF.Checked = true;
                }
            }

            // Bytes 4 and 5 together pick one of nine source radio buttons; a pair matching none
            // of them changes nothing.
            if (ctcp.serialBuffer[2] == 0x98 && ctcp.serialBuffer[3] == 0x3F)
            {// Input source changed
                if (ctcp.serialBuffer[4] == 0x41 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbPC.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x42 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbCVBS1.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x42 && ctcp.serialBuffer[5] == 0x32)
                {
                    CT[i].rbCVBS2.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x43 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbSVIDEO.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x44 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbYPBPR.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x45 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbSDI1.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x45 && ctcp.serialBuffer[5] == 0x32)
                {
                    CT[i].rbSDI2.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x46 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbDVI.Checked = true;
                }
                if (ctcp.serialBuffer[4] == 0x48 && ctcp.serialBuffer[5] == 0x31)
                {
                    CT[i].rbHDMI.Checked = true;
                }
            }
            CT[i].tbRS.Text = "";// The Read command data
            // Shows the raw reply as hex, serialLength bytes from index 2. A 3-byte reply C8 3F
            // 31 shows as "C83F31".
            for (int k = 0; k < ctcp.serialLength; k++) CT[i].tbRS.Text += string.Format("{0:X2}", ctcp.serialBuffer[k + 2]);
        }
        public void SetDataFromAspboard(byte[] data)
        {// aspboard network infomation received and dispalyed in a network dialog
            // Skips the first 6 bytes, then copies ID, Mac, IP, Gateway and Subnet back to back,
            // each as long as its cAspFlash array, and reads one DHCP byte after them. If those
            // arrays were 8, 6, 4, 4 and 4 bytes long, DHCP would be read at offset 32.
            int cnt = 6;
            // Fills the dialog of the row last opened from the context menu, since selectedRow is
            // set there.
            Buffer.BlockCopy(data, cnt, NT[selectedRow].cAspFlash.ID, 0, NT[selectedRow].cAspFlash.ID.Length);
            cnt += NT[selectedRow].cAspFlash.ID.Length;
            Buffer.BlockCopy(data, cnt, NT[selectedRow].cAspFlash.Mac, 0, NT[selectedRow].cAspFlash.Mac.Length);
            cnt += NT[selectedRow].cAspFlash.Mac.Length;
            Buffer.BlockCopy(data, cnt, NT[selectedRow].cAspFlash.IP, 0, NT[selectedRow].cAspFlash.IP.Length);
            cnt += NT[selectedRow].cAspFlash.IP.Length;
            Buffer.BlockCopy(data, cnt, NT[selectedRow].cAspFlash.Gateway, 0, NT[selectedRow].cAspFlash.Gateway.Length);
            cnt += NT[selectedRow].cAspFlash.Gateway.Length;
            Buffer.BlockCopy(data, cnt, NT[selectedRow].cAspFlash.Subnet, 0, NT[selectedRow].cAspFlash.Subnet.Length);
            cnt += NT[selectedRow].cAspFlash.Subnet.Length;
            NT[selectedRow].cAspFlash.DHCP = data[cnt];
            // Called only after every field is copied, so the dialog shows one complete reply.
            NT[selectedRow].SetData();
        }
        private void ctmsiCONTROL_Click(object sender, EventArgs e)
        {
            if (lvNetwork.SelectedItems.Count == 0) return;
            // Takes the focused item's index; with MultiSelect off it is normally the selected
            // row.
            selectedRow = lvNetwork.FocusedItem.Index;
            // Any open dialog of either kind for this row is closed first, with a 100 ms pause
            // after each close, so one row has one dialog and one connection at a time.
            if (NT[selectedRow] != null)
            {
                NT[selectedRow].Close();
                System.Threading.Thread.Sleep(100);
            }
            if (CT[selectedRow] != null)
            {
                CT[selectedRow].Close();
                System.Threading.Thread.Sleep(100);
            }
            CT[selectedRow] = new Control(this);
            // Title is "No, ID", e.g. "1, " followed by the device ID.
            CT[selectedRow].Text = lvNetwork.Items[selectedRow].SubItems[0].Text + ", " + lvNetwork.Items[selectedRow].SubItems[1].Text;
            string ipAddress = lvNetwork.Items[selectedRow].SubItems[2].Text;
            // If the connection fails the new dialog is never shown and only a message box
            // appears.
            if (ctcp.Connect(selectedRow, ipAddress, 9761, "Test"))
            {//9761 RS232, IP control port
                CT[selectedRow].Show();
            }
            else
            {
                MessageBox.Show(lvNetwork.Items[selectedRow].SubItems[2].Text + " can not connect");
            }
        }

        private void lvNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ctmsiNETWORK_Click(object sender, EventArgs e)
        {
            if (lvNetwork.SelectedItems.Count == 0) return;
            selectedRow = lvNetwork.FocusedItem.Index;
            if (NT[selectedRow] != null)
            {
                NT[selectedRow].Close();
                System.Threading.Thread.Sleep(100);
            }
            if (CT[selectedRow] != null)
            {
                CT[selectedRow].Close();
                System.Threading.Thread.Sleep(100);
            }
            NT[selectedRow] = new Network(this);
            NT[selectedRow].Text = lvNetwork.Items[selectedRow].SubItems[0].Text + ", " + lvNetwork.Items[selectedRow].SubItems[1].Text;
            string ipAddress = lvNetwork.Items[selectedRow].SubItems[2].Text;
            // On success the dialog is shown, then after 200 ms command 0x51 with an empty payload
            // is sent on the same row's connection; the reply is expected to reach
            // SetDataFromAspboard, which fills this dialog through selectedRow.
            if (ctcp.Connect(selectedRow, ipAddress, 5009, "Test"))
            {//Sub Tcp socket used for network config
                NT[selectedRow].Show();
                System.Threading.Thread.Sleep(200);
                ctcp.SendIpBoard(selectedRow, 0x51, new byte[] { });
            }
            else
            {// can not connect on network
                MessageBox.Show(lvNetwork.Items[selectedRow].SubItems[2].Text + " can not connect");
            }
        }
    }
}
