namespace AlbeLix
{
    partial class Control
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control));
            this.btSEND = new System.Windows.Forms.Button();
            this.tbCOMMAND = new System.Windows.Forms.TextBox();
            this.pMAIN = new System.Windows.Forms.Panel();
            this.btSET_INPUT = new System.Windows.Forms.Button();
            this.btGET_INPUT = new System.Windows.Forms.Button();
            this.btPOWER_SET = new System.Windows.Forms.Button();
            this.btGET_POWER = new System.Windows.Forms.Button();
            this.gbINPUTSOURCE = new System.Windows.Forms.GroupBox();
            this.rbSDI2 = new System.Windows.Forms.RadioButton();
            this.rbHDMI = new System.Windows.Forms.RadioButton();
            this.rbSVIDEO = new System.Windows.Forms.RadioButton();
            this.rbSDI1 = new System.Windows.Forms.RadioButton();
            this.rbYPBPR = new System.Windows.Forms.RadioButton();
            this.rbDVI = new System.Windows.Forms.RadioButton();
            this.rbPC = new System.Windows.Forms.RadioButton();
            this.rbCVBS2 = new System.Windows.Forms.RadioButton();
            this.rbCVBS1 = new System.Windows.Forms.RadioButton();
            this.gbPOWER = new System.Windows.Forms.GroupBox();
            this.rbPOWEROFF = new System.Windows.Forms.RadioButton();
            this.rbPOWERON = new System.Windows.Forms.RadioButton();
            this.btINCINPUT = new System.Windows.Forms.Button();
            this.btDECINPUT = new System.Windows.Forms.Button();
            this.tbRS = new System.Windows.Forms.TextBox();
            this.pMAIN.SuspendLayout();
            this.gbINPUTSOURCE.SuspendLayout();
            this.gbPOWER.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSEND
            // 
            this.btSEND.Location = new System.Drawing.Point(300, 185);
            this.btSEND.Name = "btSEND";
            this.btSEND.Size = new System.Drawing.Size(65, 24);
            this.btSEND.TabIndex = 0;
            this.btSEND.Text = "Send";
            this.btSEND.UseVisualStyleBackColor = true;
            this.btSEND.Click += new System.EventHandler(this.btSEND_Click);
            // 
            // tbCOMMAND
            // 
            this.tbCOMMAND.Location = new System.Drawing.Point(12, 186);
            this.tbCOMMAND.Name = "tbCOMMAND";
            this.tbCOMMAND.Size = new System.Drawing.Size(280, 21);
            this.tbCOMMAND.TabIndex = 1;
            // 
            // pMAIN
            // 
            this.pMAIN.Controls.Add(this.tbRS);
            this.pMAIN.Controls.Add(this.btDECINPUT);
            this.pMAIN.Controls.Add(this.btINCINPUT);
            this.pMAIN.Controls.Add(this.btSET_INPUT);
            this.pMAIN.Controls.Add(this.btGET_INPUT);
            this.pMAIN.Controls.Add(this.btPOWER_SET);
            this.pMAIN.Controls.Add(this.btGET_POWER);
            this.pMAIN.Controls.Add(this.gbINPUTSOURCE);
            this.pMAIN.Controls.Add(this.gbPOWER);
            this.pMAIN.Controls.Add(this.tbCOMMAND);
            this.pMAIN.Controls.Add(this.btSEND);
            this.pMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMAIN.Location = new System.Drawing.Point(0, 0);
            this.pMAIN.Name = "pMAIN";
            this.pMAIN.Size = new System.Drawing.Size(396, 249);
            this.pMAIN.TabIndex = 2;
            // 
            // btSET_INPUT
            // 
            this.btSET_INPUT.Location = new System.Drawing.Point(343, 83);
            this.btSET_INPUT.Name = "btSET_INPUT";
            this.btSET_INPUT.Size = new System.Drawing.Size(38, 24);
            this.btSET_INPUT.TabIndex = 8;
            this.btSET_INPUT.Text = "Set";
            this.btSET_INPUT.UseVisualStyleBackColor = true;
            this.btSET_INPUT.Click += new System.EventHandler(this.btSET_INPUT_Click);
            // 
            // btGET_INPUT
            // 
            this.btGET_INPUT.Location = new System.Drawing.Point(299, 83);
            this.btGET_INPUT.Name = "btGET_INPUT";
            this.btGET_INPUT.Size = new System.Drawing.Size(38, 24);
            this.btGET_INPUT.TabIndex = 7;
            this.btGET_INPUT.Text = "Get";
            this.btGET_INPUT.UseVisualStyleBackColor = true;
            this.btGET_INPUT.Click += new System.EventHandler(this.btGET_INPUT_Click);
            // 
            // btPOWER_SET
            // 
            this.btPOWER_SET.Location = new System.Drawing.Point(343, 27);
            this.btPOWER_SET.Name = "btPOWER_SET";
            this.btPOWER_SET.Size = new System.Drawing.Size(38, 24);
            this.btPOWER_SET.TabIndex = 6;
            this.btPOWER_SET.Text = "Set";
            this.btPOWER_SET.UseVisualStyleBackColor = true;
            this.btPOWER_SET.Click += new System.EventHandler(this.btPOWER_SET_Click);
            // 
            // btGET_POWER
            // 
            this.btGET_POWER.Location = new System.Drawing.Point(299, 27);
            this.btGET_POWER.Name = "btGET_POWER";
            this.btGET_POWER.Size = new System.Drawing.Size(38, 24);
            this.btGET_POWER.TabIndex = 4;
            this.btGET_POWER.Text = "Get";
            this.btGET_POWER.UseVisualStyleBackColor = true;
            this.btGET_POWER.Click += new System.EventHandler(this.btGET_POWER_Click);
            // 
            // gbINPUTSOURCE
            // 
            this.gbINPUTSOURCE.Controls.Add(this.rbSDI2);
            this.gbINPUTSOURCE.Controls.Add(this.rbHDMI);
            this.gbINPUTSOURCE.Controls.Add(this.rbSVIDEO);
            this.gbINPUTSOURCE.Controls.Add(this.rbSDI1);
            this.gbINPUTSOURCE.Controls.Add(this.rbYPBPR);
            this.gbINPUTSOURCE.Controls.Add(this.rbDVI);
            this.gbINPUTSOURCE.Controls.Add(this.rbPC);
            this.gbINPUTSOURCE.Controls.Add(this.rbCVBS2);
            this.gbINPUTSOURCE.Controls.Add(this.rbCVBS1);
            this.gbINPUTSOURCE.Location = new System.Drawing.Point(12, 67);
            this.gbINPUTSOURCE.Name = "gbINPUTSOURCE";
            this.gbINPUTSOURCE.Size = new System.Drawing.Size(280, 104);
            this.gbINPUTSOURCE.TabIndex = 3;
            this.gbINPUTSOURCE.TabStop = false;
            this.gbINPUTSOURCE.Text = "Input Source";
            // 
            // rbSDI2
            // 
            this.rbSDI2.AutoSize = true;
            this.rbSDI2.Location = new System.Drawing.Point(191, 49);
            this.rbSDI2.Name = "rbSDI2";
            this.rbSDI2.Size = new System.Drawing.Size(48, 16);
            this.rbSDI2.TabIndex = 9;
            this.rbSDI2.TabStop = true;
            this.rbSDI2.Text = "SDI2";
            this.rbSDI2.UseVisualStyleBackColor = true;
            // 
            // rbHDMI
            // 
            this.rbHDMI.AutoSize = true;
            this.rbHDMI.Location = new System.Drawing.Point(191, 72);
            this.rbHDMI.Name = "rbHDMI";
            this.rbHDMI.Size = new System.Drawing.Size(53, 16);
            this.rbHDMI.TabIndex = 8;
            this.rbHDMI.TabStop = true;
            this.rbHDMI.Text = "HDMI";
            this.rbHDMI.UseVisualStyleBackColor = true;
            // 
            // rbSVIDEO
            // 
            this.rbSVIDEO.AutoSize = true;
            this.rbSVIDEO.Location = new System.Drawing.Point(191, 26);
            this.rbSVIDEO.Name = "rbSVIDEO";
            this.rbSVIDEO.Size = new System.Drawing.Size(73, 16);
            this.rbSVIDEO.TabIndex = 7;
            this.rbSVIDEO.TabStop = true;
            this.rbSVIDEO.Text = "S-VIDEO";
            this.rbSVIDEO.UseVisualStyleBackColor = true;
            // 
            // rbSDI1
            // 
            this.rbSDI1.AutoSize = true;
            this.rbSDI1.Location = new System.Drawing.Point(113, 49);
            this.rbSDI1.Name = "rbSDI1";
            this.rbSDI1.Size = new System.Drawing.Size(48, 16);
            this.rbSDI1.TabIndex = 6;
            this.rbSDI1.TabStop = true;
            this.rbSDI1.Text = "SDI1";
            this.rbSDI1.UseVisualStyleBackColor = true;
            // 
            // rbYPBPR
            // 
            this.rbYPBPR.AutoSize = true;
            this.rbYPBPR.Location = new System.Drawing.Point(28, 49);
            this.rbYPBPR.Name = "rbYPBPR";
            this.rbYPBPR.Size = new System.Drawing.Size(58, 16);
            this.rbYPBPR.TabIndex = 5;
            this.rbYPBPR.TabStop = true;
            this.rbYPBPR.Text = "YPbPr";
            this.rbYPBPR.UseVisualStyleBackColor = true;
            // 
            // rbDVI
            // 
            this.rbDVI.AutoSize = true;
            this.rbDVI.Location = new System.Drawing.Point(113, 72);
            this.rbDVI.Name = "rbDVI";
            this.rbDVI.Size = new System.Drawing.Size(42, 16);
            this.rbDVI.TabIndex = 4;
            this.rbDVI.TabStop = true;
            this.rbDVI.Text = "DVI";
            this.rbDVI.UseVisualStyleBackColor = true;
            // 
            // rbPC
            // 
            this.rbPC.AutoSize = true;
            this.rbPC.Location = new System.Drawing.Point(28, 72);
            this.rbPC.Name = "rbPC";
            this.rbPC.Size = new System.Drawing.Size(40, 16);
            this.rbPC.TabIndex = 3;
            this.rbPC.TabStop = true;
            this.rbPC.Text = "PC";
            this.rbPC.UseVisualStyleBackColor = true;
            // 
            // rbCVBS2
            // 
            this.rbCVBS2.AutoSize = true;
            this.rbCVBS2.Location = new System.Drawing.Point(113, 26);
            this.rbCVBS2.Name = "rbCVBS2";
            this.rbCVBS2.Size = new System.Drawing.Size(62, 16);
            this.rbCVBS2.TabIndex = 2;
            this.rbCVBS2.TabStop = true;
            this.rbCVBS2.Text = "CVBS2";
            this.rbCVBS2.UseVisualStyleBackColor = true;
            // 
            // rbCVBS1
            // 
            this.rbCVBS1.AutoSize = true;
            this.rbCVBS1.Location = new System.Drawing.Point(28, 26);
            this.rbCVBS1.Name = "rbCVBS1";
            this.rbCVBS1.Size = new System.Drawing.Size(62, 16);
            this.rbCVBS1.TabIndex = 1;
            this.rbCVBS1.TabStop = true;
            this.rbCVBS1.Text = "CVBS1";
            this.rbCVBS1.UseVisualStyleBackColor = true;
            // 
            // gbPOWER
            // 
            this.gbPOWER.Controls.Add(this.rbPOWEROFF);
            this.gbPOWER.Controls.Add(this.rbPOWERON);
            this.gbPOWER.Location = new System.Drawing.Point(12, 12);
            this.gbPOWER.Name = "gbPOWER";
            this.gbPOWER.Size = new System.Drawing.Size(280, 49);
            this.gbPOWER.TabIndex = 2;
            this.gbPOWER.TabStop = false;
            this.gbPOWER.Text = "Power";
            // 
            // rbPOWEROFF
            // 
            this.rbPOWEROFF.AutoSize = true;
            this.rbPOWEROFF.Location = new System.Drawing.Point(113, 21);
            this.rbPOWEROFF.Name = "rbPOWEROFF";
            this.rbPOWEROFF.Size = new System.Drawing.Size(38, 16);
            this.rbPOWEROFF.TabIndex = 1;
            this.rbPOWEROFF.TabStop = true;
            this.rbPOWEROFF.Text = "Off";
            this.rbPOWEROFF.UseVisualStyleBackColor = true;
            // 
            // rbPOWERON
            // 
            this.rbPOWERON.AutoSize = true;
            this.rbPOWERON.Location = new System.Drawing.Point(28, 21);
            this.rbPOWERON.Name = "rbPOWERON";
            this.rbPOWERON.Size = new System.Drawing.Size(39, 16);
            this.rbPOWERON.TabIndex = 0;
            this.rbPOWERON.TabStop = true;
            this.rbPOWERON.Text = "On";
            this.rbPOWERON.UseVisualStyleBackColor = true;
            // 
            // btINCINPUT
            // 
            this.btINCINPUT.Location = new System.Drawing.Point(299, 113);
            this.btINCINPUT.Name = "btINCINPUT";
            this.btINCINPUT.Size = new System.Drawing.Size(38, 24);
            this.btINCINPUT.TabIndex = 9;
            this.btINCINPUT.Text = "+";
            this.btINCINPUT.UseVisualStyleBackColor = true;
            this.btINCINPUT.Click += new System.EventHandler(this.btINCINPUT_Click);
            // 
            // btDECINPUT
            // 
            this.btDECINPUT.Location = new System.Drawing.Point(343, 113);
            this.btDECINPUT.Name = "btDECINPUT";
            this.btDECINPUT.Size = new System.Drawing.Size(38, 24);
            this.btDECINPUT.TabIndex = 10;
            this.btDECINPUT.Text = "-";
            this.btDECINPUT.UseVisualStyleBackColor = true;
            this.btDECINPUT.Click += new System.EventHandler(this.btDECINPUT_Click);
            // 
            // tbRS
            // 
            this.tbRS.Location = new System.Drawing.Point(12, 216);
            this.tbRS.Name = "tbRS";
            this.tbRS.ReadOnly = true;
            this.tbRS.Size = new System.Drawing.Size(280, 21);
            this.tbRS.TabIndex = 11;
            // 
            // Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 249);
            this.Controls.Add(this.pMAIN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Control";
            this.Text = "Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Control_FormClosing);
            this.Load += new System.EventHandler(this.Control_Load);
            this.pMAIN.ResumeLayout(false);
            this.pMAIN.PerformLayout();
            this.gbINPUTSOURCE.ResumeLayout(false);
            this.gbINPUTSOURCE.PerformLayout();
            this.gbPOWER.ResumeLayout(false);
            this.gbPOWER.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btSEND;
        private System.Windows.Forms.Panel pMAIN;
        private System.Windows.Forms.Button btSET_INPUT;
        private System.Windows.Forms.Button btGET_INPUT;
        private System.Windows.Forms.Button btPOWER_SET;
        private System.Windows.Forms.Button btGET_POWER;
        private System.Windows.Forms.GroupBox gbINPUTSOURCE;
        private System.Windows.Forms.GroupBox gbPOWER;
        public System.Windows.Forms.TextBox tbCOMMAND;
        public System.Windows.Forms.RadioButton rbSDI2;
        public System.Windows.Forms.RadioButton rbHDMI;
        public System.Windows.Forms.RadioButton rbSVIDEO;
        public System.Windows.Forms.RadioButton rbSDI1;
        public System.Windows.Forms.RadioButton rbYPBPR;
        public System.Windows.Forms.RadioButton rbDVI;
        public System.Windows.Forms.RadioButton rbPC;
        public System.Windows.Forms.RadioButton rbCVBS2;
        public System.Windows.Forms.RadioButton rbCVBS1;
        public System.Windows.Forms.RadioButton rbPOWEROFF;
        public System.Windows.Forms.RadioButton rbPOWERON;
        private System.Windows.Forms.Button btDECINPUT;
        private System.Windows.Forms.Button btINCINPUT;
        public System.Windows.Forms.TextBox tbRS;
    }
}
