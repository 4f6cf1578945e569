using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObmeVia
{
	/// <summary>
	/// Summary description for frmWelcome.
	/// </summary>
	public class frmWelcome : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer TimerClose;
		private System.Windows.Forms.Label lblSeconds;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Starts at 10 and counts down once a tick, about every 256 ms; the tick that takes it to
		/// -1 closes the form, about 3 s after it opens.
		/// </summary>
		private int _seconds = 10;

		public frmWelcome()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWelcome));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.TimerClose = new System.Windows.Forms.Timer();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSeconds = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(44, 0);
			this.pictureBox1.Size = new System.Drawing.Size(152, 152);
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(44, 184);
			this.btnRegister.Size = new System.Drawing.Size(152, 23);
			this.btnRegister.Text = "Enter Registration Code";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// TimerClose
			// 
			this.TimerClose.Enabled = true;
			this.TimerClose.Interval = 256;
			this.TimerClose.Tick += new System.EventHandler(this.TimerClose_Tick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 208);
			this.label1.Size = new System.Drawing.Size(112, 32);
			this.label1.Text = " ";
			// 
			// lblSeconds
			// 
			this.lblSeconds.Location = new System.Drawing.Point(108, 248);
			this.lblSeconds.Size = new System.Drawing.Size(24, 20);
			this.lblSeconds.Text = " ";
			this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 152);
			this.label2.Size = new System.Drawing.Size(200, 32);
			this.label2.Text = "Thank you for registering!";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmWelcome
			// 
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblSeconds);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.pictureBox1);
			this.Text = "Welcome";
			this.Load += new System.EventHandler(this.frmWelcome_Load);

		}
		#endregion

		private void TimerClose_Tick(object sender, System.EventArgs e)
		{
			_seconds--;
			lblSeconds.Text = _seconds.ToString();
			if (_seconds == -1)
			{
				this.Close();
			}
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			// The countdown is paused while the registration dialog is open so this form cannot
			// close beneath it. It restarts if registration did not succeed.
			TimerClose.Enabled = false;
			frmRegister regis = new frmRegister();
			regis.ShowDialog();
			if (regis.RegisteredOK)
			{
				this.Close();
			}
			else
				TimerClose.Enabled = true;
		}

		private void frmWelcome_Load(object sender, System.EventArgs e)
		{
		}
	}
}
