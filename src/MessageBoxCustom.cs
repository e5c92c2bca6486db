/*
 * A borderless dialog centred on the screen. It shows the title both as its window caption and in
 * a white strip across the top, with the message below and an OK button that closes it. The
 * constructor sets the texts only after InitializeComponent has created the labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace RendaVel
{
    public class MessageBoxCustom : System.Windows.Forms.Form
    {
        private Label titleText;
        private Label messageText;
        private Button okBtn;
        private System.ComponentModel.IContainer components = null;

        public MessageBoxCustom(string title, string message)
        {
            InitializeComponent();
            this.Text = title;
            this.titleText.Text = title;
            this.messageText.Text = message;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titleText = new Label();
            this.messageText = new Label();
            this.okBtn = new Button();
            this.SuspendLayout();

            // titleText
            this.titleText.BackColor = Color.White;
            this.titleText.Font = new Font("Microsoft Sans Serif", 10F);
            this.titleText.ForeColor = Color.Black;
            this.titleText.Location = new Point(-3, 0);
            this.titleText.Name = "titleText";
            this.titleText.Size = new Size(380, 19);
            this.titleText.TabIndex = 0;
            this.titleText.TextAlign = ContentAlignment.MiddleCenter;

            // messageText
            this.messageText.Location = new Point(12, 30);
            this.messageText.Name = "messageText";
            this.messageText.Size = new Size(353, 104);
            this.messageText.TabIndex = 1;

            // okBtn
            this.okBtn.FlatStyle = FlatStyle.Flat;
            this.okBtn.Location = new Point(151, 141);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);

            // MessageBoxCustom
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(377, 176);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.messageText);
            this.Controls.Add(this.titleText);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MessageBoxCustom";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
