namespace BrateVel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Second question of the offline deactivation: asks once more before anything is written.
	/// </summary>
	public class frmDeactivateReconfirm : System.Windows.Forms.Form
	{
		/// <summary>
		/// No is both the accept and cancel button, so Enter and Esc decline. Only Yes returns
		/// Yes, which the caller requires.
		/// </summary>
		private System.Windows.Forms.Button buttonNo;
		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Label labelMessage;

		#region Constructor/Initialize
		public frmDeactivateReconfirm()
		{
			InitializeComponent();
			
			// Use default product name ("VelteNor Product") since this Licensing instance is not available
			Branding.ReplaceProductTokenInControls(this);		
		}
		#endregion Constructor/Initialize

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonNo = new System.Windows.Forms.Button();
			this.buttonYes = new System.Windows.Forms.Button();
			this.labelMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonNo
			// 
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNo.Location = new System.Drawing.Point(304, 160);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(104, 23);
			this.buttonNo.TabIndex = 1;
			this.buttonNo.Text = "No";
			// 
			// buttonYes
			// 
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonYes.Location = new System.Drawing.Point(184, 160);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(104, 23);
			this.buttonYes.TabIndex = 2;
			this.buttonYes.Text = "Yes";
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(16, 16);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(560, 128);
			this.labelMessage.TabIndex = 3;
			this.labelMessage.Text = Branding.PhoneDeactivateConfirm;
			// 
			// frmDeactivateReconfirm
			// 
			this.AcceptButton = this.buttonNo;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.buttonNo;
			this.ClientSize = new System.Drawing.Size(594, 196);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonYes);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDeactivateReconfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Call this before ShowDialog.
		/// </summary>
		internal void SetTitle()
		{
			this.Text = Branding.ProductTitle;
		}
	}
}
