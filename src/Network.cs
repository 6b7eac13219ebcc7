/*
 * Shows and edits one board's network settings (ID, MAC, DHCP flag, IP, gateway, subnet mask),
 * which are held in the nested AspFlash record, and sends them through p.ctcp. SetData copies
 * cAspFlash into the controls. TextChangedEvent copies each complete address from a masked box
 * back into cAspFlash. bApply_Click validates all three addresses, packs them into a 27-byte
 * buffer and sends it with code 80, while btLoad sends code 81. IDX comes from the caption on
 * Load, so Text must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AlbeLix
{
    public class Network : Form
    {
        /// <summary>
        /// Array sizes are fixed here and together with DHCP total 8+6+4+4+4+1 = 27 bytes, the size
        /// of the buffer built in bApply_Click. DHCP starts at 1.
        /// </summary>
        public class AspFlash
        {
            public byte[] ID;
            public byte[] Mac;
            public byte[] IP;
            public byte[] Gateway;
            public byte[] Subnet;
            public byte DHCP;

            public AspFlash()
            {
                DHCP = 1;
                Mac = new byte[6];
                IP = new byte[4];
                Gateway = new byte[4];
                Subnet = new byte[4];
                ID = new byte[8];
                
            }
        }

        Main p;
        /// <summary>
        /// Zero-based index parsed from the caption in cFormLoad and passed to every ctcp call.
        /// </summary>
        int IDX;
        byte [] close =
        {
           0xf5,0x8a,0xff,0xfe,0x02,0x00,
        };

        /// <summary>
        /// Shared state: SetData reads it, TextChangedEvent and bApply_Click write it.
        /// </summary>
        public AspFlash cAspFlash = new AspFlash();

        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel pNetwork;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.GroupBox gbSystem;
        private System.Windows.Forms.TextBox tbNetworkID;
        private System.Windows.Forms.Label lbNetworkID;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.GroupBox gbNetwork;
        public System.Windows.Forms.DataGridView dgvMacAddress;
        private System.Windows.Forms.RadioButton rbDHCP_Off;
        private System.Windows.Forms.GroupBox gbStatic;
        private System.Windows.Forms.MaskedTextBox mtbGateway;
        private System.Windows.Forms.MaskedTextBox mtbSubnet;
        private System.Windows.Forms.MaskedTextBox mtbIpAddress;
        private System.Windows.Forms.Label lbGateway;
        private System.Windows.Forms.Label lbSubnet;
        private System.Windows.Forms.Label lbIPAddress;
        private System.Windows.Forms.RadioButton rbDHCP_On;
        private System.Windows.Forms.Button btLoad;

        /// <summary>
        /// Six 32-pixel columns take 192 of the grid's 194 pixels, one cell per MAC byte.
        /// </summary>
        public Network(Main P)
        {
            p = P;
            InitializeComponent();

            this.dgvMacAddress.ColumnCount = 6;
            this.dgvMacAddress.RowCount = 1;

            this.dgvMacAddress.RowHeadersVisible = false;
            this.dgvMacAddress.ColumnHeadersVisible = false;
            this.dgvMacAddress.Width = 194;

            dgvMacAddress.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvMacAddress.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;

            for (int c = 0; c < this.dgvMacAddress.ColumnCount; c++)
            {
                this.dgvMacAddress.Columns[c].Width = 32;
            }

            this.dgvMacAddress.ClearSelection();

        }

        private void cFormLoad(object sender, EventArgs e)
        {
            dgvMacAddress.Rows[0].Selected = false;
            mtbIpAddress.InsertKeyMode = InsertKeyMode.Overwrite;
            mtbSubnet.InsertKeyMode = InsertKeyMode.Overwrite;
            mtbGateway.InsertKeyMode = InsertKeyMode.Overwrite;
            // A mask's dots are decimal separators of its culture, so the invariant culture keeps
            // them dots under any locale.
            mtbIpAddress.Culture = System.Globalization.CultureInfo.InvariantCulture;
            mtbSubnet.Culture = System.Globalization.CultureInfo.InvariantCulture;
            mtbGateway.Culture = System.Globalization.CultureInfo.InvariantCulture;

            string [] SplitText;
            // The first comma-separated field of the caption is one-based, e.g. "3,Board" gives
            // IDX 2; a non-numeric field throws FormatException.
            SplitText = this.Text.Split(',');
            IDX = Convert.ToInt32(SplitText[0]) - 1;
        }

        private void cFormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close attempt, including the user closes that are then cancelled.
            p.ctcp.Close(IDX);

            this.Hide();
            // A user's close is cancelled and the form hidden, so this instance and its cAspFlash
            // stay usable; an exit or shutdown goes on. The connection for IDX is closed first on
            // every close.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        public void SetData()
        {   
            int c;

            for (c = 0; c < 6; c++)
            {
                dgvMacAddress.Rows[0].Cells[c].Value = cAspFlash.Mac[c].ToString("X2");
            }

            // Setting both buttons fires rbCheckedChanged, which enables or disables the static
            // group to match.
            rbDHCP_On.Checked = (cAspFlash.DHCP > 0) ? true : false;
            rbDHCP_Off.Checked = (cAspFlash.DHCP == 0) ? true : false;

            Encoding enc = Encoding.ASCII;
            char[] CharArr = new char[enc.GetCharCount(cAspFlash.ID, 0, cAspFlash.ID.Length)];
            enc.GetChars(cAspFlash.ID, 0, cAspFlash.ID.Length, CharArr, 0);
            tbNetworkID.Text = new string(CharArr);

            mtbIpAddress.Text = string.Format("{0:000}.{1:000}.{2:000}.{3:000}",
                cAspFlash.IP[0], cAspFlash.IP[1], cAspFlash.IP[2], cAspFlash.IP[3]);

            mtbGateway.Text = string.Format("{0:000}.{1:000}.{2:000}.{3:000}",
                cAspFlash.Gateway[0], cAspFlash.Gateway[1], cAspFlash.Gateway[2], cAspFlash.Gateway[3]);

            mtbSubnet.Text = string.Format("{0:000}.{1:000}.{2:000}.{3:000}",
                cAspFlash.Subnet[0], cAspFlash.Subnet[1], cAspFlash.Subnet[2], cAspFlash.Subnet[3]);
        }

        /// <summary>
        /// The IP, subnet and gateway boxes can be edited only while Static is chosen.
        /// </summary>
        private void rbCheckedChanged(object sender, EventArgs e)
        {
            if (rbDHCP_Off.Checked == true)
            {
                gbStatic.Enabled = true;
            }
            else
            {
                gbStatic.Enabled = false;
            }
        }

        private void GridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clears every selection at once, so the read-only MAC row never shows as highlighted.
            dgvMacAddress.Rows[0].Selected = false;
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            var button = MessageBox.Show("Are you sure?", "Wanning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (button == DialogResult.No) return;

            string validation = null;
            byte[] b = new byte[ 27 ];

            cAspFlash.DHCP = (rbDHCP_On.Checked == true) ? (byte)1 : (byte)0;

            // A fresh zero-filled array, so an ID shorter than 8 bytes is padded with zeros and a
            // longer one is cut at 8 bytes. A non-ASCII character takes more than one UTF-8 byte,
            // so fewer characters fit.
            byte[] ID = new byte[8];

            byte[] TempID = Encoding.UTF8.GetBytes(tbNetworkID.Text);
            Buffer.BlockCopy(TempID, 0, ID, 0, Math.Min(TempID.Length, ID.Length));
            
            Buffer.BlockCopy(ID, 0, cAspFlash.ID, 0, cAspFlash.ID.Length);

            {
                int index = 0;

                // Each octet must be exactly three digits; an unfilled prompt position fails the
                // pattern. Octets are written into cAspFlash as they pass, so a failure can leave
                // earlier octets of that address already changed.
                string [] ipArray = mtbIpAddress.Text.Split('.');

                foreach (string s in ipArray)
                {
                    string pattern = "^\\d{3}$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(s, pattern))
                    {
                        int tmp = Convert.ToInt32(s);

                        if (tmp < 0 || tmp > 255)
                        {
                            validation = "Invalid IP Address";
                            break;
                        }
                        cAspFlash.IP[index++] = (byte)tmp;
                    }
                    else
                    {
                        validation = "Invalid IP Address";
                        break;
                    }
                }

                // This loop runs even if the IP failed. The message shown is therefore the last
                // failing field: subnet, then gateway, then IP.
                string[] gwArray = mtbGateway.Text.Split('.');
                
                index = 0;
                foreach (string s in gwArray)
                {
                    string pattern = "^\\d{3}$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(s, pattern))
                    {
                        int tmp = Convert.ToInt32(s);

                        if (tmp < 0 || tmp > 255)
                        {
                            validation = "Invalid Gateway";
                            break;
                        }
                        cAspFlash.Gateway[index++] = (byte)tmp;
                    }
                    else
                    {
                        validation = "Invalid Gateway";
                        break;
                    }
                }

                string[] smArray = mtbSubnet.Text.Split('.');

                index = 0;
                foreach (string s in smArray)
                {
                    string pattern = "^\\d{3}$";
                    if (System.Text.RegularExpressions.Regex.IsMatch(s, pattern))
                    {
                        int tmp = Convert.ToInt32(s);

                        if (tmp < 0 || tmp > 255)
                        {
                            validation = "Invalid Subnet Mask";
                            break;
                        }
                        cAspFlash.Subnet[index++] = (byte)tmp;
                    }
                    else
                    {
                        validation = "Invalid Subnet Mask";
                        break;
                    }
                }

                // Layout of b: ID at 0–7, MAC at 8–13, IP at 14–17, gateway at 18–21, subnet at
                // 22–25, DHCP at 26. The MAC is sent unchanged because the grid is read-only.
                if (validation == null)
                {
                    index = 0;

                    Buffer.BlockCopy(cAspFlash.ID, 0, b, index, cAspFlash.ID.Length);
                    index += cAspFlash.ID.Length;

                    Buffer.BlockCopy(cAspFlash.Mac, 0, b, index, cAspFlash.Mac.Length);
                    index += cAspFlash.Mac.Length;

                    Buffer.BlockCopy(cAspFlash.IP, 0, b, index, cAspFlash.IP.Length);
                    index += cAspFlash.IP.Length;

                    Buffer.BlockCopy(cAspFlash.Gateway, 0, b, index, cAspFlash.Gateway.Length);
                    index += cAspFlash.Gateway.Length;

                    Buffer.BlockCopy(cAspFlash.Subnet, 0, b, index, cAspFlash.Subnet.Length);
                    index += cAspFlash.Subnet.Length;

                    b[index] = cAspFlash.DHCP;

                    p.ctcp.SendIpBoard(IDX, 80, b);

                    this.Hide();
                }
                else
                {
                    MessageBox.Show(validation);
                }
            }
        }

        private void TextChangedEvent(object sender, EventArgs e)
        {
            string validation = null;
            byte[] bArr = new byte[4];
            int index = 0;

            string str = ((MaskedTextBox)sender).Text;

            string[] smArray = str.Split('.');

            foreach (string s in smArray)
            {
                string pattern = "^\\d{3}$";
                if (System.Text.RegularExpressions.Regex.IsMatch(s, pattern))
                {
                    int tmp = Convert.ToInt32(s);

                    if (tmp > 255 || tmp < 0)
                    {
                        // The loop keeps going after this, so a later incomplete octet still
                        // returns before the box is reverted.
                        validation = "Invalied Value";
                    }
                    else bArr[index++] = (byte)tmp;                    
                }
                else
                {
                    return;
                }
            }

            if(validation == null)
            {
                if (sender == mtbIpAddress)
                {
                    Array.Copy(bArr, 0, cAspFlash.IP, 0, 4);
                }
                else if (sender == mtbGateway)
                {
                    Array.Copy(bArr, 0, cAspFlash.Gateway, 0, 4);
                }
                else if (sender == mtbSubnet)
                {
                    Array.Copy(bArr, 0, cAspFlash.Subnet, 0, 4);
                }
            }
            else
            {
                if (sender == mtbIpAddress)
                {
                    Array.Copy(cAspFlash.IP, 0, bArr, 0, 4);
                }
                else if (sender == mtbGateway)
                {
                    Array.Copy(cAspFlash.Gateway, 0, bArr, 0, 4);
                }
                else if (sender == mtbSubnet)
                {
                    Array.Copy(cAspFlash.Subnet, 0, bArr, 0, 4);
                }

               ((MaskedTextBox)sender).Text = string.Format("{0:000}.{1:000}.{2:000}.{3:000}", bArr[0], bArr[1], bArr[2], bArr[3]);
            }            
        }

        /// <summary>
        /// Only hides the form; FormClosing is not raised, so the connection is not closed here.
        /// </summary>
        private void bClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btLoad_Click(object sender, EventArgs e)
        {
            // Sends request code 80's sibling, code 81, with an empty payload. The controls are
            // refreshed only when SetData is called.
            p.ctcp.SendIpBoard( IDX, 81, new byte[0]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the three masked boxes to TextChangedEvent and both radio
        /// buttons to rbCheckedChanged. IncludePromptAndLiterals keeps the dots and prompt
        /// characters in Text, which the octet parsing relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Network));
            this.pNetwork = new System.Windows.Forms.Panel();
            this.bClose = new System.Windows.Forms.Button();
            this.gbSystem = new System.Windows.Forms.GroupBox();
            this.tbNetworkID = new System.Windows.Forms.TextBox();
            this.lbNetworkID = new System.Windows.Forms.Label();
            this.bApply = new System.Windows.Forms.Button();
            this.gbNetwork = new System.Windows.Forms.GroupBox();
            this.dgvMacAddress = new System.Windows.Forms.DataGridView();
            this.rbDHCP_Off = new System.Windows.Forms.RadioButton();
            this.gbStatic = new System.Windows.Forms.GroupBox();
            this.mtbGateway = new System.Windows.Forms.MaskedTextBox();
            this.mtbSubnet = new System.Windows.Forms.MaskedTextBox();
            this.mtbIpAddress = new System.Windows.Forms.MaskedTextBox();
            this.lbGateway = new System.Windows.Forms.Label();
            this.lbSubnet = new System.Windows.Forms.Label();
            this.lbIPAddress = new System.Windows.Forms.Label();
            this.rbDHCP_On = new System.Windows.Forms.RadioButton();
            this.btLoad = new System.Windows.Forms.Button();
            this.pNetwork.SuspendLayout();
            this.gbSystem.SuspendLayout();
            this.gbNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacAddress)).BeginInit();
            this.gbStatic.SuspendLayout();
            this.SuspendLayout();
            // 
            // pNetwork
            // 
            this.pNetwork.Controls.Add(this.btLoad);
            this.pNetwork.Controls.Add(this.bClose);
            this.pNetwork.Controls.Add(this.gbSystem);
            this.pNetwork.Controls.Add(this.bApply);
            this.pNetwork.Controls.Add(this.gbNetwork);
            this.pNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNetwork.Location = new System.Drawing.Point(0, 0);
            this.pNetwork.Name = "pNetwork";
            this.pNetwork.Size = new System.Drawing.Size(364, 293);
            this.pNetwork.TabIndex = 82;
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(217, 261);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(85, 23);
            this.bClose.TabIndex = 81;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // gbSystem
            // 
            this.gbSystem.Controls.Add(this.tbNetworkID);
            this.gbSystem.Controls.Add(this.lbNetworkID);
            this.gbSystem.Location = new System.Drawing.Point(12, 11);
            this.gbSystem.Name = "gbSystem";
            this.gbSystem.Size = new System.Drawing.Size(340, 53);
            this.gbSystem.TabIndex = 80;
            this.gbSystem.TabStop = false;
            this.gbSystem.Text = "ID";
            // 
            // tbNetworkID
            // 
            this.tbNetworkID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNetworkID.Location = new System.Drawing.Point(128, 21);
            this.tbNetworkID.MaxLength = 8;
            this.tbNetworkID.Name = "tbNetworkID";
            this.tbNetworkID.Size = new System.Drawing.Size(123, 21);
            this.tbNetworkID.TabIndex = 5;
            this.tbNetworkID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbNetworkID
            // 
            this.lbNetworkID.Location = new System.Drawing.Point(18, 21);
            this.lbNetworkID.Name = "lbNetworkID";
            this.lbNetworkID.Size = new System.Drawing.Size(80, 21);
            this.lbNetworkID.TabIndex = 4;
            this.lbNetworkID.Text = "Network ID";
            this.lbNetworkID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bApply
            // 
            this.bApply.Location = new System.Drawing.Point(126, 261);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(85, 23);
            this.bApply.TabIndex = 79;
            this.bApply.Text = "Apply";
            this.bApply.UseVisualStyleBackColor = true;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // gbNetwork
            // 
            this.gbNetwork.Controls.Add(this.dgvMacAddress);
            this.gbNetwork.Controls.Add(this.rbDHCP_Off);
            this.gbNetwork.Controls.Add(this.gbStatic);
            this.gbNetwork.Controls.Add(this.rbDHCP_On);
            this.gbNetwork.Location = new System.Drawing.Point(12, 74);
            this.gbNetwork.Name = "gbNetwork";
            this.gbNetwork.Size = new System.Drawing.Size(340, 178);
            this.gbNetwork.TabIndex = 77;
            this.gbNetwork.TabStop = false;
            this.gbNetwork.Text = "Network";
            // 
            // dgvMacAddress
            // 
            this.dgvMacAddress.AllowUserToAddRows = false;
            this.dgvMacAddress.AllowUserToDeleteRows = false;
            this.dgvMacAddress.AllowUserToResizeColumns = false;
            this.dgvMacAddress.AllowUserToResizeRows = false;
            this.dgvMacAddress.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMacAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMacAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMacAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvMacAddress.EnableHeadersVisualStyles = false;
            this.dgvMacAddress.Location = new System.Drawing.Point(128, 26);
            this.dgvMacAddress.MultiSelect = false;
            this.dgvMacAddress.Name = "dgvMacAddress";
            this.dgvMacAddress.ReadOnly = true;
            this.dgvMacAddress.RowTemplate.Height = 23;
            this.dgvMacAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMacAddress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMacAddress.ShowCellErrors = false;
            this.dgvMacAddress.ShowCellToolTips = false;
            this.dgvMacAddress.ShowEditingIcon = false;
            this.dgvMacAddress.ShowRowErrors = false;
            this.dgvMacAddress.Size = new System.Drawing.Size(168, 22);
            this.dgvMacAddress.TabIndex = 11;
            this.dgvMacAddress.TabStop = false;
            this.dgvMacAddress.SelectionChanged += new System.EventHandler(this.GridView_SelectionChanged);
            // 
            // rbDHCP_Off
            // 
            this.rbDHCP_Off.AutoSize = true;
            this.rbDHCP_Off.Location = new System.Drawing.Point(25, 52);
            this.rbDHCP_Off.Name = "rbDHCP_Off";
            this.rbDHCP_Off.Size = new System.Drawing.Size(54, 16);
            this.rbDHCP_Off.TabIndex = 10;
            this.rbDHCP_Off.TabStop = true;
            this.rbDHCP_Off.Text = "Static";
            this.rbDHCP_Off.UseVisualStyleBackColor = true;
            this.rbDHCP_Off.CheckedChanged += new System.EventHandler(this.rbCheckedChanged);
            // 
            // gbStatic
            // 
            this.gbStatic.Controls.Add(this.mtbGateway);
            this.gbStatic.Controls.Add(this.mtbSubnet);
            this.gbStatic.Controls.Add(this.mtbIpAddress);
            this.gbStatic.Controls.Add(this.lbGateway);
            this.gbStatic.Controls.Add(this.lbSubnet);
            this.gbStatic.Controls.Add(this.lbIPAddress);
            this.gbStatic.Location = new System.Drawing.Point(16, 51);
            this.gbStatic.Name = "gbStatic";
            this.gbStatic.Size = new System.Drawing.Size(308, 115);
            this.gbStatic.TabIndex = 9;
            this.gbStatic.TabStop = false;
            this.gbStatic.Text = "             ";
            // 
            // mtbGateway
            // 
            this.mtbGateway.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbGateway.Location = new System.Drawing.Point(113, 87);
            this.mtbGateway.Mask = "000.000.000.000";
            this.mtbGateway.Name = "mtbGateway";
            this.mtbGateway.Size = new System.Drawing.Size(148, 22);
            this.mtbGateway.TabIndex = 6;
            this.mtbGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbGateway.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtbGateway.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // mtbSubnet
            // 
            this.mtbSubnet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbSubnet.Location = new System.Drawing.Point(113, 54);
            this.mtbSubnet.Mask = "000.000.000.000";
            this.mtbSubnet.Name = "mtbSubnet";
            this.mtbSubnet.Size = new System.Drawing.Size(148, 22);
            this.mtbSubnet.TabIndex = 5;
            this.mtbSubnet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbSubnet.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtbSubnet.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // mtbIpAddress
            // 
            this.mtbIpAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbIpAddress.Location = new System.Drawing.Point(113, 24);
            this.mtbIpAddress.Mask = "000.000.000.000";
            this.mtbIpAddress.Name = "mtbIpAddress";
            this.mtbIpAddress.Size = new System.Drawing.Size(148, 22);
            this.mtbIpAddress.TabIndex = 4;
            this.mtbIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbIpAddress.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.mtbIpAddress.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // lbGateway
            // 
            this.lbGateway.Location = new System.Drawing.Point(15, 87);
            this.lbGateway.Name = "lbGateway";
            this.lbGateway.Size = new System.Drawing.Size(80, 21);
            this.lbGateway.TabIndex = 3;
            this.lbGateway.Text = "Gateway";
            this.lbGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSubnet
            // 
            this.lbSubnet.Location = new System.Drawing.Point(15, 56);
            this.lbSubnet.Name = "lbSubnet";
            this.lbSubnet.Size = new System.Drawing.Size(80, 21);
            this.lbSubnet.TabIndex = 2;
            this.lbSubnet.Text = "Subnet Mask";
            this.lbSubnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIPAddress
            // 
            this.lbIPAddress.Location = new System.Drawing.Point(15, 25);
            this.lbIPAddress.Name = "lbIPAddress";
            this.lbIPAddress.Size = new System.Drawing.Size(80, 21);
            this.lbIPAddress.TabIndex = 1;
            this.lbIPAddress.Text = "IP Address";
            this.lbIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbDHCP_On
            // 
            this.rbDHCP_On.AutoSize = true;
            this.rbDHCP_On.Location = new System.Drawing.Point(25, 26);
            this.rbDHCP_On.Name = "rbDHCP_On";
            this.rbDHCP_On.Size = new System.Drawing.Size(56, 16);
            this.rbDHCP_On.TabIndex = 7;
            this.rbDHCP_On.TabStop = true;
            this.rbDHCP_On.Text = "DHCP";
            this.rbDHCP_On.UseVisualStyleBackColor = true;
            this.rbDHCP_On.CheckedChanged += new System.EventHandler(this.rbCheckedChanged);
            // 
            // btLoad
            // 
            this.btLoad.Location = new System.Drawing.Point(35, 261);
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(85, 23);
            this.btLoad.TabIndex = 82;
            this.btLoad.Text = "Load";
            this.btLoad.UseVisualStyleBackColor = true;
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            // 
            // Network
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 293);
            this.Controls.Add(this.pNetwork);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Network";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cFormClosing);
            this.Load += new System.EventHandler(this.cFormLoad);
            this.pNetwork.ResumeLayout(false);
            this.gbSystem.ResumeLayout(false);
            this.gbSystem.PerformLayout();
            this.gbNetwork.ResumeLayout(false);
            this.gbNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacAddress)).EndInit();
            this.gbStatic.ResumeLayout(false);
            this.gbStatic.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
