/*
 * Sends command frames to a device through p.ctcp, over the connection at index IDX, from a window
 * of buttons and radio buttons. IDX is read from the window title when the form loads. The Power
 * and Input arrays are reused as frame buffers. Each handler overwrites their later bytes and then
 * calls SendSerial with a length that decides how many bytes go out. btSEND_Click instead turns
 * typed hex text into a new byte array. Closing the window hides it and closes that connection.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace AlbeLix
{
    public partial class Control : Form
    {
        /// <summary>
        /// Static, so every Control instance shares the Main passed to the most recent constructor.
        /// All sends and closes go through its ctcp.
        /// </summary>
        private static Main p;
        public Control(Main P)
        {
            p = P;

            InitializeComponent();
        }

        /// <summary>
        /// The first byte stays fixed. The power handlers overwrite only the second byte and then
        /// send both.
        /// </summary>
        private byte[] Power = { 0xC8, 0x30, };

        /// <summary>
        /// Handlers overwrite bytes 1 and 2. The get, + and - handlers send only the first two
        /// bytes, so byte 2 keeps whatever the last set wrote.
        /// </summary>
        private byte[] Input = { 0x98, 0x3F, 0x3F };

        private int IDX;

        private void Control_Load(object sender, EventArgs e)
        {
            string[] info = Text.Split(',');
            // The title must start with a 1-based number before any comma, or Convert.ToInt32
            // throws; a title of "3,x" gives IDX 2.
            IDX = Convert.ToInt32(info[0]) - 1;
        }

        private void Control_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user's close after Hide keeps this form alive for reuse; an exit or
            // shutdown goes on. Either way the connection at IDX is closed.
            p.ctcp.Close(IDX);
            Hide();
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        private void btGET_POWER_Click(object sender, EventArgs e)
        {
            Power[1] = 0x3F;
            p.ctcp.SendSerial(IDX, Power, Power.Length);
        }

        private void btPOWER_SET_Click(object sender, EventArgs e)
        {
            // Zero marks "no choice", so nothing is sent when neither power radio button is
            // checked.
            Power[1] = 0;
            if (rbPOWEROFF.Checked)
                Power[1] = 0x30;
            if (rbPOWERON.Checked)
                Power[1] = 0x31;

            if (Power[1] == 0)
                return;

            p.ctcp.SendSerial(IDX, Power, Power.Length);
        }

        private void btGET_INPUT_Click(object sender, EventArgs e)
        {
            Input[1] = 0x3F;

            p.ctcp.SendSerial(IDX, Input, 2);
        }

        private void btSET_INPUT_Click(object sender, EventArgs e)
        {
            // Radio buttons in one group box exclude each other, so at most one branch sets bytes
            // 1 and 2 before all three bytes are sent.
            if (rbPC.Checked)
            {
                Input[1] = 0x41;
                Input[2] = 0x31;
            }

            if (rbCVBS1.Checked)
            {
                Input[1] = 0x42;
                Input[2] = 0x31;
            }

            if (rbCVBS2.Checked)
            {
                Input[1] = 0x42;
                Input[2] = 0x32;
            }

            if (rbSVIDEO.Checked)
            {
                Input[1] = 0x43;
                Input[2] = 0x31;
            }

            if (rbYPBPR.Checked)
            {
                Input[1] = 0x44;
                Input[2] = 0x31;
            }

            if (rbSDI1.Checked)
            {
                Input[1] = 0x45;
                Input[2] = 0x31;
            }

            if (rbSDI2.Checked)
            {
                Input[1] = 0x45;
                Input[2] = 0x32;
            }

            if (rbDVI.Checked)
            {
                Input[1] = 0x46;
                Input[2] = 0x31;
            }

            if (rbHDMI.Checked)
            {
                Input[1] = 0x48;
                Input[2] = 0x31;
            }

            p.ctcp.SendSerial(IDX, Input, 3);
        }

        private void btINCINPUT_Click(object sender, EventArgs e)
        {
            Input[1] = 0x2B;
            p.ctcp.SendSerial(IDX, Input, 2);
        }

        private void btDECINPUT_Click(object sender, EventArgs e)
        {
            Input[1] = 0x2D;
            p.ctcp.SendSerial(IDX, Input, 2);
        }

        private void btSEND_Click(object sender, EventArgs e)
        {
            byte[] data = Encoding.ASCII.GetBytes(tbCOMMAND.Text);

            // d collects each accepted hex digit's value in order; s receives one byte per pair of
            // digits.
            int[] d = new int[data.Length];

            byte[] s = new byte[data.Length / 2];

            if (data.Length == 0)
            {
                MessageBox.Show("Null Command");
                return;
            }
            if (data.Length % 2 != 0)
            {
                MessageBox.Show("Incorrect format");
                return;
            }

            int j = 0;
            foreach (byte c in data)
            {
                Boolean FORMAT = true;
                if (c >= 0x30 && c <= 0x39)
                {
                    d[j++] = c - 0x30;
                    FORMAT = false;
                }
                if (c >= 0x41 && c <= 0x46)
                {
                    d[j++] = c - 0x41 + 10;
                    FORMAT = false;
                }
                if (c >= 0x61 && c <= 0x66)
                {
                    d[j++] = c - 0x61 + 10;
                    FORMAT = false;
                }

                // After every second accepted digit, the last two are packed into one byte: "1A"
                // gives d values 1 and 10, and s[0] = 0x1A.
                if (j % 2 == 0 && j > 1)
                {
                    int c1 = (j / 2) - 1;
                    s[c1] = (byte)((d[j - 2] << 4) + (d[j - 1] & 0x0F));
                }

                // Any other character stops the loop with nothing sent, even if earlier pairs were
                // already packed.
                if (FORMAT)
                {
                    MessageBox.Show("Incorrect format");
                    return;
                }
            }

            p.ctcp.SendSerial(IDX, s, (data.Length / 2));
        }
    }
}
