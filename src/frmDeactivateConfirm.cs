/*
 * Shows a warning after server deactivation fails, and lets the user continue offline or stop.
 * SetMessage puts the error text in the top label and sets the title to Branding.ProductTitle.
 * Continue returns Yes and Cancel returns No. Cancel is both the accept and the cancel button, so
 * Enter and Escape both decline. On load, the picture box shows the first image of imageList1,
 * read from the form's resources.
 */
namespace BrateVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for frmDeactivateConfirm.
	/// </summary>
	public class frmDeactivateConfirm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonContinue;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelMessage;
		private System.ComponentModel.IContainer components;

		#region Constructor/Initialize
		/// <summary>
		/// Tokens get whatever name Branding holds at this moment, which may be a name
		/// frmDeactivate set earlier.
		/// </summary>
		public frmDeactivateConfirm()
		{
			InitializeComponent();
			
			// Use default product name ("VelteNor Product") since this Licensing instance is not available
			Branding.ReplaceProductTokenInControls(this);		
		}
		#endregion Constructor/Initialize
		
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDeactivateConfirm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonContinue = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(304, 215);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(104, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonContinue
			// 
			this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonContinue.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonContinue.Location = new System.Drawing.Point(184, 215);
			this.buttonContinue.Name = "buttonContinue";
			this.buttonContinue.Size = new System.Drawing.Size(104, 23);
			this.buttonContinue.TabIndex = 2;
			this.buttonContinue.Text = "Continue";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 40);
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(86, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(496, 130);
			this.label1.TabIndex = 9;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(88, 9);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(488, 47);
			this.labelMessage.TabIndex = 10;
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmDeactivateConfirm
			// 
			this.AcceptButton = this.buttonCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(594, 250);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonContinue);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDeactivateConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmDeactivateConfirm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	
		private void frmDeactivateConfirm_Load(object sender, System.EventArgs e)
		{
			this.pictureBox1.Image = this.imageList1.Images[ 0 ];
		}
	
		/// <summary>
		/// Call before ShowDialog so the message and caption are in place when the form appears.
		/// </summary>
		internal void SetMessage( string msg )
		{
			labelMessage.Text = msg;
			this.Text = Branding.ProductTitle;
		}
	}
}
