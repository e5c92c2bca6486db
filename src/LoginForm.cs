/*
 * Shows a small borderless, centered key-entry window that can be dragged by its labels or its
 * background. GAIN ACCESS checks only that the typed key is non-empty and has no space. Any such
 * key is accepted, Form1 opens and this form hides. GET KEY only shows an error dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
namespace RendaVel
{
    public class LoginForm : System.Windows.Forms.Form
    {
        private Label loginText;
        private TextBox textBox1;
        private Label label1;
        private Button whocaresaboutshortenertogetshittykey;
        private Button plesaedontclickthisbuttonimnotamoneygrabberbyshortener;
        private System.ComponentModel.IContainer components = null;

        public LoginForm()
        {
            InitializeComponent();
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// This is the same drag trick as in Form1: release capture, then fake a caption press.
        /// </summary>
        private void LoginForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// This handler only shows an error dialog; it gives no key and changes no state.
        /// </summary>
        private void plesaedontclickthisbuttonimnotamoneygrabberbyshortener_Click(object sender, EventArgs e)
        {
            MessageBoxCustom msgbox = new MessageBoxCustom("GET KEY ERROR", "ERROR: 0x1\n Exception: I'm not a money grabber that using users to make money.\nTry to find the key without this :D");
            msgbox.ShowDialog();
        }

        /// <summary>
        /// Checks run in order: empty text shows 0x2 and a space shows 0x3; for example, "ab c"
        /// fails with 0x3 and "abc" passes. Only the space character is tested, so tabs pass.
        /// </summary>
        private void whocaresaboutshortenertogetshittykey_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                MessageBoxCustom msgbox = new MessageBoxCustom("GAIN ACCESS FAILED", "ERROR: 0x2\n Exception: You must type a key!");
                msgbox.ShowDialog();
            }
            else if (textBox1.Text.Contains(" "))
            {
                MessageBoxCustom msgbox = new MessageBoxCustom("GAIN ACCESS FAILED", "ERROR: 0x3\n Exception: The key must not have the space letter!");
                msgbox.ShowDialog();

            }
            else
            {
                MessageBoxCustom msgbox = new MessageBoxCustom("SUCESSFULLY GAINED ACCESS [TEMPORARY]", "Who needs the shitty key and shortener? I don't, Here we go!\nKey Typed: " + textBox1.Text);
                msgbox.ShowDialog();
                // Form1's constructor downloads the changelog before Show runs. This form is then
                // hidden, not closed, and Form1's close handlers end the process.
                Form1 mainMenu = new Form1();
                mainMenu.Show();
                Hide();
            }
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
        /// Lays out a 377x146 centered window with a title label, a key label, the key box and two
        /// full-width buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.loginText = new Label();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.whocaresaboutshortenertogetshittykey = new Button();
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener = new Button();
            this.SuspendLayout();

            // loginText
            this.loginText.BackColor = Color.White;
            this.loginText.Font = new Font("Microsoft Sans Serif", 10F);
            this.loginText.ForeColor = Color.Black;
            this.loginText.Location = new Point(-3, 0);
            this.loginText.Name = "loginText";
            this.loginText.Size = new Size(380, 19);
            this.loginText.TabIndex = 0;
            this.loginText.Text = "Login";
            this.loginText.TextAlign = ContentAlignment.MiddleCenter;
            this.loginText.MouseDown += new MouseEventHandler(this.LoginForm_MouseDown);

            // textBox1
            this.textBox1.Location = new Point(12, 55);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(353, 20);
            this.textBox1.TabIndex = 1;

            // label1
            this.label1.Font = new Font("Microsoft Sans Serif", 12F);
            this.label1.Location = new Point(-1, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(378, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Temporary Key";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.MouseDown += new MouseEventHandler(this.LoginForm_MouseDown);

            // whocaresaboutshortenertogetshittykey
            this.whocaresaboutshortenertogetshittykey.FlatStyle = FlatStyle.Flat;
            this.whocaresaboutshortenertogetshittykey.Font = new Font("Microsoft Sans Serif", 8F);
            this.whocaresaboutshortenertogetshittykey.Location = new Point(12, 81);
            this.whocaresaboutshortenertogetshittykey.Name = "whocaresaboutshortenertogetshittykey";
            this.whocaresaboutshortenertogetshittykey.Size = new Size(353, 23);
            this.whocaresaboutshortenertogetshittykey.TabIndex = 3;
            this.whocaresaboutshortenertogetshittykey.Text = "GAIN ACCESS";
            this.whocaresaboutshortenertogetshittykey.UseVisualStyleBackColor = true;
            this.whocaresaboutshortenertogetshittykey.Click += new EventHandler(this.whocaresaboutshortenertogetshittykey_Click);

            // plesaedontclickthisbuttonimnotamoneygrabberbyshortener
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.FlatStyle = FlatStyle.Flat;
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.Location = new Point(12, 111);
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.Name = "plesaedontclickthisbuttonimnotamoneygrabberbyshortener";
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.Size = new Size(353, 23);
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.TabIndex = 4;
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.Text = "GET KEY";
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.UseVisualStyleBackColor = true;
            this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener.Click += new EventHandler(this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener_Click);

            // LoginForm
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(377, 146);
            this.Controls.Add(this.plesaedontclickthisbuttonimnotamoneygrabberbyshortener);
            this.Controls.Add(this.whocaresaboutshortenertogetshittykey);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.loginText);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.MouseDown += new MouseEventHandler(this.LoginForm_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
