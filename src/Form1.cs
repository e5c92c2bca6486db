/*
 * Shows a borderless window whose read-only text box holds text downloaded from ChangelogUrl. The
 * text is loaded once in the constructor and again on each Refresh click, and download errors
 * appear in a MessageBoxCustom dialog. The white label across the top acts as the title bar: a
 * left-button press on it lets Windows drag the form. The X button and any close of the form end
 * the whole process, and the underscore button minimizes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
namespace RendaVel
{
    public class Form1 : System.Windows.Forms.Form
    {
        private Label loginText;
        private Button closeBtn;
        private RichTextBox richTextBox1;
        private Button refreshbtn;
        private Button helpme;
        private Button button1;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();

            // Blocks the constructor until the whole text has downloaded. A failed request shows its
            // error, and the window opens with an empty box.
            try
            {
                using (WebClient client = new WebClient())
                {
                    string changelog = client.DownloadString(ChangelogUrl);
                    richTextBox1.Text = changelog;
                }
            }
            catch (WebException ex)
            {
                MessageBoxCustom msgbox = new MessageBoxCustom("CHANGELOG ERROR", "ERROR: 0x4\n Exception: " + ex.Message);
                msgbox.ShowDialog();
            }
        }

        // The changelog's address: CHANGELOG_URL when it is set, else the public one.
        private static string ChangelogUrl
        {
            get
            {
                return Environment.GetEnvironmentVariable("CHANGELOG_URL") ?? @"https://changelog.example/changelog.txt";
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// These are the Win32 message for a left press in the non-client area and the hit-test
        /// code for the caption; sent together, they make Windows drag the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// ReleaseCapture takes mouse capture away from the label so that the faked caption press
        /// can start a window drag; other mouse buttons do nothing.
        /// </summary>
        private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Environment.Exit(0) ends the whole process rather than just this window, so any other
        /// open or hidden forms, such as LoginForm, end with it.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(0);
        }

        private void closeBtn_Click(object sender, System.EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// This only minimizes the form and does not close it.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void refreshbtn_Click(object sender, EventArgs e)
        {
            // If the download below fails, its error is shown and the box keeps the old text.
            try
            {
                // Only WebException is caught here; any other exception escapes the click handler.
                using (WebClient client = new WebClient())
                {
                    string changelog = client.DownloadString(ChangelogUrl);
                    richTextBox1.Clear();
                    richTextBox1.Text = changelog;
                }
            }
            catch (WebException ex)
            {
                MessageBoxCustom msgbox = new MessageBoxCustom("CHANGELOG ERROR", "ERROR: 0x4\n Exception: " + ex.Message);
                msgbox.ShowDialog();
            }
        }

        private void helpme_Click(object sender, EventArgs e)
        {
            MessageBoxCustom msgbox = new MessageBoxCustom("HELP ME!", "Help me! I can't remember all the thing that we did, if u remember pls fork this (https://repo.example/changelog) and edit the Changelog.txt then make a pull request! Thanks :D");
            msgbox.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 800x453 layout. A 19-pixel strip at the top holds the minimize button at x
        /// 757 and the close button at x 780. The text box sits under the strip, and Help and
        /// Refresh sit along the bottom. FormBorderStyle.None removes the real caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.loginText = new Label();
            this.closeBtn = new Button();
            this.richTextBox1 = new RichTextBox();
            this.refreshbtn = new Button();
            this.helpme = new Button();
            this.button1 = new Button();
            this.SuspendLayout();

            // loginText
            this.loginText.BackColor = Color.White;
            this.loginText.Font = new Font("Microsoft Sans Serif", 10F);
            this.loginText.ForeColor = Color.Black;
            this.loginText.Location = new Point(-3, -2);
            this.loginText.Name = "loginText";
            this.loginText.Size = new Size(807, 19);
            this.loginText.TabIndex = 1;
            this.loginText.Text = "Changelog";
            this.loginText.TextAlign = ContentAlignment.MiddleCenter;
            this.loginText.MouseDown += new MouseEventHandler(this.Form1_MouseDown);

            // closeBtn
            this.closeBtn.BackColor = Color.White;
            this.closeBtn.FlatStyle = FlatStyle.Popup;
            this.closeBtn.Font = new Font("Microsoft Sans Serif", 6F);
            this.closeBtn.ForeColor = Color.Black;
            this.closeBtn.Location = new Point(780, -2);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(24, 19);
            this.closeBtn.TabIndex = 3;
            this.closeBtn.Text = "X";
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);

            // richTextBox1
            this.richTextBox1.BackColor = Color.Black;
            this.richTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBox1.ForeColor = Color.White;
            this.richTextBox1.Location = new Point(1, 19);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(798, 398);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";

            // refreshbtn
            this.refreshbtn.FlatStyle = FlatStyle.Flat;
            this.refreshbtn.Location = new Point(713, 423);
            this.refreshbtn.Name = "refreshbtn";
            this.refreshbtn.Size = new Size(75, 23);
            this.refreshbtn.TabIndex = 5;
            this.refreshbtn.Text = "Refresh";
            this.refreshbtn.UseVisualStyleBackColor = true;
            this.refreshbtn.Click += new EventHandler(this.refreshbtn_Click);

            // helpme
            this.helpme.FlatStyle = FlatStyle.Flat;
            this.helpme.Location = new Point(12, 423);
            this.helpme.Name = "helpme";
            this.helpme.Size = new Size(75, 23);
            this.helpme.TabIndex = 6;
            this.helpme.Text = "Help me!";
            this.helpme.UseVisualStyleBackColor = true;
            this.helpme.Click += new EventHandler(this.helpme_Click);

            // button1
            this.button1.BackColor = Color.White;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("Microsoft Sans Serif", 6F);
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(757, -2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(24, 19);
            this.button1.TabIndex = 7;
            this.button1.Text = "_";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);

            // Form1
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(800, 453);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.helpme);
            this.Controls.Add(this.refreshbtn);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.loginText);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form1";
            this.Text = "MileZo Skyblock Changelog";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
