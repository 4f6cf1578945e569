/*
 * Checks a registration code against the device owner name and stores it when it matches. The
 * click handler reads the owner value from the registry and cuts it at the first NUL. It passes
 * the code and name to Global.ValidateCode; on a match it writes the code under a software subkey,
 * sets RegisteredOK and closes. The 600000 ms timer, which is ten minutes, reopens the welcome
 * screen while Global.isRegistered is false.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ObmeVia
{
	/// <summary>
	/// Summary description for frmRegister.
	/// </summary>
	public class frmRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtRegistrationCode;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Timer tmrRegister;

		private bool _registeredOK = false;
		/// <summary>
		/// Read by the caller after ShowDialog returns, to learn whether the code was accepted.
		/// </summary>
		public bool RegisteredOK
		{
			get{ return _registeredOK; }
			set{ _registeredOK = value; }
		}


		public frmRegister()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegister));
			this.txtRegistrationCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.tmrRegister = new System.Windows.Forms.Timer();
			// 
			// txtRegistrationCode
			// 
			this.txtRegistrationCode.Location = new System.Drawing.Point(40, 52);
			this.txtRegistrationCode.Size = new System.Drawing.Size(160, 22);
			this.txtRegistrationCode.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 0);
			this.label1.Size = new System.Drawing.Size(216, 48);
			this.label1.Text = "Thank you for registering.  Please enter the code emailed to you in the box below" +
				".";
			this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(84, 76);
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(40, 100);
			this.pictureBox1.Size = new System.Drawing.Size(160, 148);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "";
			// 
			// tmrRegister
			// 
			this.tmrRegister.Enabled = true;
			this.tmrRegister.Interval = 600000;
			this.tmrRegister.Tick += new System.EventHandler(this.tmrRegister_Tick);
			// 
			// frmRegister
			// 
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtRegistrationCode);
			this.Menu = this.mainMenu1;
			this.Text = "Register";
			this.Load += new System.EventHandler(this.frmRegister_Load);

		}
		#endregion

	
		private void label1_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			try
			{
				OpenNETCF.Win32.RegistryKey t =  OpenNETCF.Win32.Registry.CurrentUser;
				OpenNETCF.Win32.RegistryKey k =  t.OpenSubKey(@"\ControlPanel\Owner", false);
				byte[] bb = (byte[])	k.GetValue("Owner");
				string sOwner = Encoding.Unicode.GetString(bb, 0, bb.GetUpperBound(0));
				k.Close();
	
				// The owner name will have a trailing NULL that needs to be dealt with!
				string cleanName = "";
				// Copies characters up to the first '\0', so "AB\0" becomes "AB".
				foreach(char aC in sOwner)
				{
					if(aC == '\0')
						break;
					else
						cleanName+=aC;
				}

				// The expected code is generated from cleanName, so a code matches only the exact
				// owner name read here.
				if(Global.ValidateCode(txtRegistrationCode.Text, cleanName))
				{
					OpenNETCF.Win32.RegistryKey myt = t.OpenSubKey(@"\software", true);
					OpenNETCF.Win32.RegistryKey key = myt.CreateSubKey("cysatia");
					key.SetValue("RegistrationCodeUltraCalc", txtRegistrationCode.Text);
					key.Close();
					myt.Close();

					MessageBox.Show("Thank you for registering!", "Registration Complete", 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
					// Set before Close so that frmWelcome, which checks RegisteredOK once
					// ShowDialog returns, also closes.
					_registeredOK = true;
					this.Close();
				}
				else
					MessageBox.Show("Invalid Registration Code!", "Registration Failed", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 );
			}
			catch
			{
			}
		}

		private void frmRegister_Load(object sender, System.EventArgs e)
		{
			txtRegistrationCode.Focus();


		}

		private void tmrRegister_Tick(object sender, System.EventArgs e)
		{
			// Global.isRegistered is not set in this form, so the timer keeps firing until it is
			// set elsewhere.
			if(!Global.isRegistered)
			{
				frmWelcome welcom = new frmWelcome();
				welcom.ShowDialog();
			}
			else
				tmrRegister.Enabled = false;
			
		}


	}
}
