/*
 * Handles deactivation of a license. The user enters a five-part serial and confirms, then
 * ActivationService.RemoveLicense is called and its raw code is mapped by
 * frmActivationMain.MapActivationResult. Success sets ReturnCode to 1 and closes the form. Any
 * other result offers deactivation without the server. If frmDeactivateConfirm and
 * frmDeactivateReconfirm both answer Yes, an HTML page holding the serial and a hyphenated
 * authorization number is saved to the Desktop and opened, both numbers are stored under the
 * current user's registry path, and ReturnCode becomes 1. OnSerialChange keeps the OK button
 * enabled only while the serial validates.
 */
namespace BrateVel
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;	
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;	
	using Microsoft.Win32;

	/// <summary>
	/// Summary description for frmDeactivate.
	/// </summary>
	internal class frmDeactivate : System.Windows.Forms.Form
	{    
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox textBoxPK5;
		private System.Windows.Forms.TextBox textBoxPK4;
		private System.Windows.Forms.TextBox textBoxPK3;
		private System.Windows.Forms.TextBox textBoxPK2;
		private System.Windows.Forms.TextBox textBoxPK1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This stays null when the parameterless constructor is used. OK then closes the dialog
		/// after confirmation, and only trial keys can enable OK.
		/// </summary>
		private ActivationService activationService;

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		static extern int ShellExecute( IntPtr handle, string verb, string file, string args, string dir, int show );
		
		/// <summary>
		/// 0 unless deactivation finished, either online or through the offline page; 1 once it
		/// did. Read it after the dialog closes.
		/// </summary>
		internal int ReturnCode
		{
			get { return returnCode; }
		}

		#region Constructor/Initialize
		public frmDeactivate()
		{
			InitializeComponent();
			
			// Use default product name ("VelteNor Product") since this Licensing instance is not available
			Branding.ReplaceProductTokenInControls(this);		

			// Splitting FullName on '=' and ',' puts the text after "Version=" at index 2, so the
			// title ends with the assembly version in parentheses.
			this.Text += " (" + this.GetType().Assembly.FullName.Split("=,".ToCharArray())[2] + ")";
		}

		// property to modify the dialog result code
		int returnCode = 0;

		public frmDeactivate(ActivationService licClass, string key )
		{
			InitializeComponent();
			
			// The name is set before tokens are replaced so the controls show this product's name.
			// The static Branding texts keep the name they were built with.
			Branding.SetProductName( licClass.GetProductName( key ) );

			Branding.ReplaceProductTokenInControls(this);		

			// Suppress double "Product" in title and first sentence
			this.Text = this.Text.Replace("Product Product", "Product");
			this.Text += " (" + this.GetType().Assembly.FullName.Split("=,".ToCharArray())[2] + ")";

			// Special for webify - "ownload VelteNor Product" --> "ownload the product"
			label14.Text = label14.Text.Replace("download VelteNor Product", "download the product");
			
			// Set serial number to entered by user
			SetSerialNumber( key );
			
			// Assigned after SetSerialNumber, so the TextChanged events that SetSerialNumber fires
			// validate without the service and only a trial key enables OK there.
			// frmDeactivate_Activated validates again once the form is shown.
			activationService = licClass;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDeactivate));
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.textBoxPK5 = new System.Windows.Forms.TextBox();
			this.textBoxPK4 = new System.Windows.Forms.TextBox();
			this.textBoxPK3 = new System.Windows.Forms.TextBox();
			this.textBoxPK2 = new System.Windows.Forms.TextBox();
			this.textBoxPK1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(38, 209);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(472, 104);
			this.label14.TabIndex = 34;
			this.label14.Text = resources.GetString("label14.Text");
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label13.Location = new System.Drawing.Point(19, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(493, 55);
			this.label13.TabIndex = 33;
			this.label13.Text = "Deactivate ~~ on this computer";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(14, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 24);
			this.label1.TabIndex = 35;
			this.label1.Text = "WARNING:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(94, 73);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(400, 80);
			this.label2.TabIndex = 36;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 172);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 37;
			this.label3.Text = "Serial Number:";
			// 
			// buttonOK
			// 
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(352, 320);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(16, 328);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(152, 16);
			this.linkLabel1.TabIndex = 38;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Activation Help";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(440, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(359, 172);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(11, 13);
			this.label37.TabIndex = 51;
			this.label37.Text = "-";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(320, 172);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(11, 13);
			this.label36.TabIndex = 50;
			this.label36.Text = "-";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(237, 172);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(11, 13);
			this.label33.TabIndex = 49;
			this.label33.Text = "-";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(198, 172);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(11, 13);
			this.label28.TabIndex = 48;
			this.label28.Text = "-";
			// 
			// textBoxPK5
			// 
			this.textBoxPK5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPK5.Location = new System.Drawing.Point(370, 169);
			this.textBoxPK5.MaxLength = 7;
			this.textBoxPK5.Name = "textBoxPK5";
			this.textBoxPK5.Size = new System.Drawing.Size(84, 21);
			this.textBoxPK5.TabIndex = 47;
			this.textBoxPK5.TextChanged += new System.EventHandler(this.OnPK5Change);
			this.textBoxPK5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPK5KeyPress);
			// 
			// textBoxPK4
			// 
			this.textBoxPK4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPK4.Location = new System.Drawing.Point(331, 169);
			this.textBoxPK4.MaxLength = 2;
			this.textBoxPK4.Name = "textBoxPK4";
			this.textBoxPK4.Size = new System.Drawing.Size(28, 21);
			this.textBoxPK4.TabIndex = 46;
			this.textBoxPK4.TextChanged += new System.EventHandler(this.OnPKChange);
			this.textBoxPK4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPKKeyPress);
			// 
			// textBoxPK3
			// 
			this.textBoxPK3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPK3.Location = new System.Drawing.Point(248, 169);
			this.textBoxPK3.MaxLength = 6;
			this.textBoxPK3.Name = "textBoxPK3";
			this.textBoxPK3.Size = new System.Drawing.Size(72, 21);
			this.textBoxPK3.TabIndex = 45;
			this.textBoxPK3.TextChanged += new System.EventHandler(this.OnPKChange);
			this.textBoxPK3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPKKeyPress);
			// 
			// textBoxPK2
			// 
			this.textBoxPK2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPK2.Location = new System.Drawing.Point(209, 169);
			this.textBoxPK2.MaxLength = 2;
			this.textBoxPK2.Name = "textBoxPK2";
			this.textBoxPK2.Size = new System.Drawing.Size(28, 21);
			this.textBoxPK2.TabIndex = 44;
			this.textBoxPK2.TextChanged += new System.EventHandler(this.OnPKChange);
			this.textBoxPK2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPKKeyPress);
			// 
			// textBoxPK1
			// 
			this.textBoxPK1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPK1.Location = new System.Drawing.Point(114, 169);
			this.textBoxPK1.MaxLength = 7;
			this.textBoxPK1.Name = "textBoxPK1";
			this.textBoxPK1.Size = new System.Drawing.Size(84, 21);
			this.textBoxPK1.TabIndex = 43;
			this.textBoxPK1.TextChanged += new System.EventHandler(this.OnPKChange);
			this.textBoxPK1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPKKeyPress);
			// 
			// frmDeactivate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(536, 358);
			this.ControlBox = false;
			this.Controls.Add(this.label37);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.textBoxPK5);
			this.Controls.Add(this.textBoxPK4);
			this.Controls.Add(this.textBoxPK3);
			this.Controls.Add(this.textBoxPK2);
			this.Controls.Add(this.textBoxPK1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDeactivate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~~ Product Deactivation";
			this.TopMost = true;
			this.Activated += new System.EventHandler(this.frmDeactivate_Activated);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Windows Form Designer generated code
		
		#region Event handlers
		void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Reset first so that a declined confirmation leaves 0; the question defaults to No.
			returnCode = 0;

			// Confirm the user wants to deactivate...
			if ( MessageBox.Show(this, Branding.ConfirmDeactivateMessage, Branding.ProductTitle, 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				!= DialogResult.Yes )
				return;

			if ( activationService == null )
			{
				this.Close();
				return;
			}
			
			// Get authorization from web
			Cursor.Current = Cursors.WaitCursor;
			uint nErr;
			// The finally block restores the cursor even when RemoveLicense throws.
			try
			{
				nErr = activationService.RemoveLicense( GetSerialNumber() );
			} 
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			string message;
			// Deactivated and AlreadyDeactivated both count as success. Error codes are shown in
			// hex, so 255 appears as "FF".
			switch(	frmActivationMain.MapActivationResult( nErr ) )
			{
				case ActivationResult.Deactivated:
				case ActivationResult.AlreadyDeactivated:
				{
					MessageBox.Show(this, Branding.DeactivatedMessage, Branding.ProductTitle, 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					
					returnCode = 1;	
					this.Close();
					return;
				}

				case ActivationResult.NoInternet:
					message = Branding.NoInternetMessage;
					break;

				case ActivationResult.ServerUnavailable:
					message = string.Format(Branding.ServerNotRespondingFormat, nErr.ToString("X"));
					break;

				case ActivationResult.InvalidSerial:
					message = Branding.InvalidSerialMessage;
					break;

				// Failed and every result not listed, such as Activated or Unknown, get the
				// generic deactivation error.
				case ActivationResult.Failed:
				default:
					message = string.Format(Branding.DeactivationErrorFormat, nErr.ToString("X"));
					break;
			}

			// Offer to deactivate without the server
			frmDeactivateConfirm confirm = new frmDeactivateConfirm();
			// Every failure path continues here, and both dialogs must return Yes before the
			// offline page is written.
			confirm.SetMessage( message );
			DialogResult result = confirm.ShowDialog(this);
			confirm.Dispose();
			if ( result != DialogResult.Yes )
				return;

			frmDeactivateReconfirm reconfirm = new frmDeactivateReconfirm();
			reconfirm.SetTitle();
			result = reconfirm.ShowDialog(this);
			reconfirm.Dispose();
			if ( result != DialogResult.Yes )
				return;

			// Build the authorization number in groups of four characters
			string code = activationService.GetActivationCode();
			string authNumber = string.Empty;
			if ( code != null )
			{
				// Cuts the code into four-character groups joined by hyphens, so "ABCD1234WXYZ"
				// gives "ABCD-1234-WXYZ". Substring needs the length to be a multiple of four, and
				// a null code leaves the number empty.
				for ( int i = 0; i < code.Length; i += 4 )
					authNumber = authNumber + ( i > 0 ? "-" : "" ) + code.Substring( i, 4 );
			}

			// Save the deactivation page on the Desktop and open it
			string path = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
			path = Path.Combine( path, Branding.DeactivationFileName );
			// FileMode.Create overwrites an earlier page, and closing the writer also closes the
			// stream. An exception while writing leaves the handler with returnCode still 0.
			Stream stream = File.Open( path, FileMode.Create, FileAccess.Write );
			StreamWriter writer = new StreamWriter( stream );
			string html = Branding.DeactivationHtml;
			html = html.Replace( "{SerialNumber}", GetSerialNumber() );
			html = html.Replace( "{AuthorizationNumber}", authNumber );
			writer.Write( html );
			writer.Close();
			// Opens the saved page with its associated program.
			ShellExecute(System.IntPtr.Zero, "open", path, null, null, 1 );

			// Remember the serial and authorization numbers
			try
			{
				// The path is relative to HKEY_CURRENT_USER. Any registry failure is swallowed,
				// and returnCode still becomes 1.
				RegistryKey key = Registry.CurrentUser.CreateSubKey( activationService.GetRegistryPath() );
				if ( key != null )
				{
					key.SetValue( Branding.SerialNumberValueName, GetSerialNumber() );
					key.SetValue( Branding.AuthenticationValueName, authNumber );
					key.Close();
				}
			}
			catch
			{
			}

			returnCode = 1;
			this.Close();
		}
		
		#region Serial Number & Product Key fields related events
		void OnPKChange(object sender, System.EventArgs e)
		{
			OnSerialChange( sender, true );
		}
		
		/// <summary>
		/// PK1 to PK4 move focus onward when full; PK5, the last box, keeps the focus.
		/// </summary>
		void OnPK5Change(object sender, System.EventArgs e)
		{
			OnSerialChange( sender, false );
		}

		void OnPKKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			OnSerialKeyPress(sender, e);
		}
		
		void OnPK5KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			OnSerialKeyPress(sender, e);
		}
		#endregion Serial Number & Product Key fields related events

		#region Utility functions for Fast Activation Screen

		/// <summary> 
		/// Enables the OK button once the serial number fields hold a valid serial number.
		/// </summary> 
		void OnSerialChange( object sender, bool moveFocus )
		{
			// Distinguish text/lists fields from button fields
			TextBox box = (TextBox)sender;
			// Acts only when the edited box is full, with MaxLength 7, 2, 6, 2 and 7; otherwise OK
			// is disabled. Text set from code can exceed MaxLength, and then the box never counts
			// as full.
			if ( box.Text != null && box.Text.Length == box.MaxLength )
			{
				if ( moveFocus )
				{
					// Switch to next control
					Control control = GetNextControl(this.ActiveControl, true);
					if ( control != null )
						control.Focus();
				}
				
				// If serial number valid enable 'Deactivate' button
				string sn = GetSerialNumber();
				// The serial is valid when Activate with null extra arguments returns zero or
				// more, or when it is a trial key. GetSerialNumber returns empty while any box is
				// empty, which fails the first test.
				bool bValid = sn != null && sn.Length > 0 && activationService != null
					&& activationService.Activate( sn, null, null ) >= 0;
				if ( ! bValid && LicenseKey.IsTrialKey( sn ) )
					bValid = true;
				
				// Set button states
				if ( bValid != this.buttonOK.Enabled )
					this.buttonOK.Enabled = bValid;
			}
			else
			{
				// Disable OK button
				if ( this.buttonOK.Enabled )
					this.buttonOK.Enabled = false;
			}
		}
		
		void OnSerialKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Letters and digits pass, and CharacterCasing turns letters to upper case. Only the
			// listed control keys get through; any other key is dropped.
			if ( ! Char.IsLetterOrDigit( e.KeyChar )
				&& e.KeyChar != 8 // back-space
				&& e.KeyChar != 9 // tab
				&& e.KeyChar != 22 // Ctrl+V
				&& e.KeyChar != 3 // Ctrl+C
				&& e.KeyChar != 24 // Ctrl+X
			   )
			{
				// Suppress the character
				e.Handled = true;
			}
		}

		#region Serial Number & Product Key fields related functions
		/// <summary> Retrieves the serial number from the fields. </summary> 
		public string GetSerialNumber()
		{
			// Each part is trimmed. A serial needs all five parts, joined with hyphens.
			string s0 = textBoxPK1.Text.Trim();
			string s1 = textBoxPK2.Text.Trim();
			string s2 = textBoxPK3.Text.Trim();
			string s3 = textBoxPK4.Text.Trim();
			string s4 = textBoxPK5.Text.Trim();
			
			if ( s0 == null || s0 == string.Empty ||
				s1 == null || s1 == string.Empty ||
				s2 == null || s2 == string.Empty ||
				s3 == null || s3 == string.Empty ||
				s4 == null || s4 == string.Empty
				)
				return string.Empty;
			return s0 + "-" + s1 + "-" + s2 + "-" + s3 + "-" + s4;
		}
		
		/// <summary> Set the serial number in the serial fields. </summary> 
		private void SetSerialNumber( string n )
		{
			if ( n == null )
				return;
			// Parts beyond the fifth are ignored, and boxes without a part keep their text. Each
			// assignment fires TextChanged and so validates.
			string[] s = n.Split( '-' );
			if ( s.Length >= 1 )
				textBoxPK1.Text		= s[0];	
			if ( s.Length >= 2 ) 
				textBoxPK2.Text		= s[1];
			if ( s.Length >= 3 )
				textBoxPK3.Text		= s[2];	
			if ( s.Length >= 4 ) 
				textBoxPK4.Text		= s[3];
			if ( s.Length >= 5 ) 
				textBoxPK5.Text		= s[4];
		}
		
		#endregion Serial Number & Product Key fields related functions
		#endregion Utility functions for Fast Activation Screen
		
		private void frmDeactivate_Activated(object sender, System.EventArgs e)
		{
			// Display cursor at the first serial number field
			OnSerialChange(textBoxPK1, false);
			if (!buttonOK.Enabled)
				textBoxPK1.Focus();
		}
		
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens WebFilesUrl with its default handler.
			ShellExecute(System.IntPtr.Zero, "open", Branding.WebFilesUrl, null, null, 1 );
		}
		#endregion Event handlers
	}
}
