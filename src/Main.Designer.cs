namespace AlbeLix
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pMENU = new System.Windows.Forms.Panel();
            this.btEXIT = new System.Windows.Forms.Button();
            this.btSEARCH = new System.Windows.Forms.Button();
            this.pLEFT = new System.Windows.Forms.Panel();
            this.lvNetwork = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chNetworkID = new System.Windows.Forms.ColumnHeader();
            this.chIpAddress = new System.Windows.Forms.ColumnHeader();
            this.chMAC = new System.Windows.Forms.ColumnHeader();
            this.chModel = new System.Windows.Forms.ColumnHeader();
            this.ctmsCONTROL = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmsiCONTROL = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmsiNETWORK = new System.Windows.Forms.ToolStripMenuItem();
            this.pRIGHT = new System.Windows.Forms.Panel();
            this.pBOTTOM = new System.Windows.Forms.Panel();
            this.pMAIN = new System.Windows.Forms.Panel();
            this.pMENU.SuspendLayout();
            this.ctmsCONTROL.SuspendLayout();
            this.pMAIN.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMENU
            // 
            this.pMENU.Controls.Add(this.btEXIT);
            this.pMENU.Controls.Add(this.btSEARCH);
            this.pMENU.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMENU.Location = new System.Drawing.Point(0, 0);
            this.pMENU.Name = "pMENU";
            this.pMENU.Size = new System.Drawing.Size(644, 46);
            this.pMENU.TabIndex = 0;
            // 
            // btEXIT
            // 
            this.btEXIT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEXIT.Location = new System.Drawing.Point(456, 12);
            this.btEXIT.Name = "btEXIT";
            this.btEXIT.Size = new System.Drawing.Size(160, 24);
            this.btEXIT.TabIndex = 1;
            this.btEXIT.Text = "Exit";
            this.btEXIT.UseVisualStyleBackColor = true;
            this.btEXIT.Click += new System.EventHandler(this.btEXIT_Click);
            // 
            // btSEARCH
            // 
            this.btSEARCH.Location = new System.Drawing.Point(25, 12);
            this.btSEARCH.Name = "btSEARCH";
            this.btSEARCH.Size = new System.Drawing.Size(160, 24);
            this.btSEARCH.TabIndex = 0;
            this.btSEARCH.Text = "Search";
            this.btSEARCH.UseVisualStyleBackColor = true;
            this.btSEARCH.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // pLEFT
            // 
            this.pLEFT.Dock = System.Windows.Forms.DockStyle.Left;
            this.pLEFT.Location = new System.Drawing.Point(0, 46);
            this.pLEFT.Name = "pLEFT";
            this.pLEFT.Size = new System.Drawing.Size(15, 321);
            this.pLEFT.TabIndex = 1;
            // 
            // lvNetwork
            // 
            this.lvNetwork.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chNetworkID,
            this.chIpAddress,
            this.chMAC,
            this.chModel});
            this.lvNetwork.ContextMenuStrip = this.ctmsCONTROL;
            this.lvNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNetwork.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvNetwork.FullRowSelect = true;
            this.lvNetwork.GridLines = true;
            this.lvNetwork.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvNetwork.HideSelection = false;
            this.lvNetwork.Location = new System.Drawing.Point(0, 0);
            this.lvNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvNetwork.MultiSelect = false;
            this.lvNetwork.Name = "lvNetwork";
            this.lvNetwork.Size = new System.Drawing.Size(614, 309);
            this.lvNetwork.TabIndex = 82;
            this.lvNetwork.UseCompatibleStateImageBehavior = false;
            this.lvNetwork.View = System.Windows.Forms.View.Details;
            this.lvNetwork.SelectedIndexChanged += new System.EventHandler(this.lvNetwork_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chNo.Width = 30;
            // 
            // chNetworkID
            // 
            this.chNetworkID.Text = "ID";
            this.chNetworkID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chNetworkID.Width = 120;
            // 
            // chIpAddress
            // 
            this.chIpAddress.Text = "IP Address";
            this.chIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chIpAddress.Width = 150;
            // 
            // chMAC
            // 
            this.chMAC.Text = "MAC Address";
            this.chMAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chMAC.Width = 150;
            // 
            // chModel
            // 
            this.chModel.Text = "Model";
            this.chModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chModel.Width = 100;
            // 
            // ctmsCONTROL
            // 
            this.ctmsCONTROL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmsiCONTROL,
            this.ctmsiNETWORK});
            this.ctmsCONTROL.Name = "ctmsCONTROL";
            this.ctmsCONTROL.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctmsCONTROL.Size = new System.Drawing.Size(120, 48);
            this.ctmsCONTROL.Opening += new System.ComponentModel.CancelEventHandler(this.ctmsCONTROL_Opening);
            // 
            // ctmsiCONTROL
            // 
            this.ctmsiCONTROL.Name = "ctmsiCONTROL";
            this.ctmsiCONTROL.Size = new System.Drawing.Size(119, 22);
            this.ctmsiCONTROL.Text = "Control";
            this.ctmsiCONTROL.Click += new System.EventHandler(this.ctmsiCONTROL_Click);
            // 
            // ctmsiNETWORK
            // 
            this.ctmsiNETWORK.Name = "ctmsiNETWORK";
            this.ctmsiNETWORK.Size = new System.Drawing.Size(119, 22);
            this.ctmsiNETWORK.Text = "Network";
            this.ctmsiNETWORK.Click += new System.EventHandler(this.ctmsiNETWORK_Click);
            // 
            // pRIGHT
            // 
            this.pRIGHT.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRIGHT.Location = new System.Drawing.Point(629, 46);
            this.pRIGHT.Name = "pRIGHT";
            this.pRIGHT.Size = new System.Drawing.Size(15, 321);
            this.pRIGHT.TabIndex = 83;
            // 
            // pBOTTOM
            // 
            this.pBOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBOTTOM.Location = new System.Drawing.Point(15, 355);
            this.pBOTTOM.Name = "pBOTTOM";
            this.pBOTTOM.Size = new System.Drawing.Size(614, 12);
            this.pBOTTOM.TabIndex = 84;
            // 
            // pMAIN
            // 
            this.pMAIN.Controls.Add(this.lvNetwork);
            this.pMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMAIN.Location = new System.Drawing.Point(15, 46);
            this.pMAIN.Name = "pMAIN";
            this.pMAIN.Size = new System.Drawing.Size(614, 309);
            this.pMAIN.TabIndex = 85;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 367);
            this.Controls.Add(this.pMAIN);
            this.Controls.Add(this.pBOTTOM);
            this.Controls.Add(this.pRIGHT);
            this.Controls.Add(this.pLEFT);
            this.Controls.Add(this.pMENU);
            this.MinimumSize = new System.Drawing.Size(660, 400);
            this.Name = "Main";
            this.Text = "Ralrerio IP Finder";
            this.pMENU.ResumeLayout(false);
            this.ctmsCONTROL.ResumeLayout(false);
            this.pMAIN.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pMENU;
        private System.Windows.Forms.Panel pLEFT;
        public System.Windows.Forms.ListView lvNetwork;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chNetworkID;
        private System.Windows.Forms.ColumnHeader chIpAddress;
        private System.Windows.Forms.ColumnHeader chModel;
        private System.Windows.Forms.Button btSEARCH;
        private System.Windows.Forms.Panel pRIGHT;
        private System.Windows.Forms.Panel pBOTTOM;
        private System.Windows.Forms.Panel pMAIN;
        private System.Windows.Forms.Button btEXIT;
        private System.Windows.Forms.ColumnHeader chMAC;
        private System.Windows.Forms.ContextMenuStrip ctmsCONTROL;
        private System.Windows.Forms.ToolStripMenuItem ctmsiCONTROL;
        private System.Windows.Forms.ToolStripMenuItem ctmsiNETWORK;
    }
}
