using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeVia
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;

		public frmAbout()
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
			this.lblProduct = new System.Windows.Forms.Label();
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(20, 20);
			this.lblProduct.Size = new System.Drawing.Size(200, 40);
			this.lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmAbout
			// 
			this.Controls.Add(this.lblProduct);
			this.Text = "About";

		}
		#endregion
	}
}
