/*
 * Shows a read-only, centered message in a small tool window and closes itself after a delay. Load
 * copies the text from ErrorMessage.error and the delay in milliseconds from
 * ErrorMessage.Interval1, so both must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Data_Worker
{
    public class Message : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Message;
        private System.Windows.Forms.Timer timer1;
	/// <summary>
	/// Required designer variable.
	/// </summary>
        private System.ComponentModel.IContainer components = null;

        public Message()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The first tick after Load enables the timer closes the form.
            this.Close();
        }

        private void Message_Load(object sender, EventArgs e)
        {
            txt_Message.Text = ErrorMessage.error;
            // This value replaces the designer's 5000 ms.
            timer1.Interval = ErrorMessage.Interval1;
            timer1.Enabled = true;
        }

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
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
          this.components = new System.ComponentModel.Container();
          this.txt_Message = new DevComponents.DotNetBar.Controls.TextBoxX();
          this.timer1 = new System.Windows.Forms.Timer(this.components);
          this.SuspendLayout();
          // txt_Message
          this.txt_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
          this.txt_Message.Border.Class = "TextBoxBorder";
          this.txt_Message.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
          this.txt_Message.Dock = System.Windows.Forms.DockStyle.Fill;
          this.txt_Message.Font = new System.Drawing.Font("Tahoma", 9.75F);
          this.txt_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
          this.txt_Message.Location = new System.Drawing.Point(0, 0);
          this.txt_Message.Multiline = true;
          this.txt_Message.Name = "txt_Message";
          this.txt_Message.ReadOnly = true;
          this.txt_Message.Size = new System.Drawing.Size(579, 40);
          this.txt_Message.TabIndex = 17;
          this.txt_Message.TabStop = false;
          this.txt_Message.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          // timer1
          this.timer1.Interval = 5000;
          this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
          // Message
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(579, 40);
          this.Controls.Add(this.txt_Message);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.Name = "Message";
          this.Text = "Message";
          this.Load += new System.EventHandler(this.Message_Load);
          this.ResumeLayout(false);

	}
	#endregion
    }
}
