/*
 * Shows a fixed, centred, topmost dialog confirming activation and inviting registration. The
 * constructor builds the controls and passes the form to Branding.ReplaceProductTokenInControls.
 * It then replaces the designer's bordered image box with a borderless 32x32 icon decoded from an
 * embedded base64 string. Clicking the link hands Branding.RegisterUrl to the shell, and the
 * single button closes the dialog.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BrateVel
{
    #region Class frmActivationSuccess ****************************************
    public class frmActivationSuccess : System.Windows.Forms.Form
	{
        #region Visual Studio Code - DO NOT MODIFY
        /// <summary>
        /// Shell call used by the link; its int result is ignored, so a failed launch shows
        /// nothing.
        /// </summary>
        [DllImport("shell32.dll", CharSet=CharSet.Auto)]
        private static extern int ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpPathname, int iShowCmd);

        /// <summary>
        /// Serves as both AcceptButton and CancelButton with DialogResult OK, so Enter, Esc and a
        /// click all close the form with OK.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label labelBottom;
		/// <summary>
		/// The designer gives it a single border; the constructor removes that border and sets the
		/// image at runtime.
		/// </summary>
		private System.Windows.Forms.Label labelImage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmActivationSuccess()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so every control and its text already exist when
			// Branding processes the form.
			Branding.ReplaceProductTokenInControls(this);

            //
            // Additional enhanced visual look and feel parameters
            //
			labelImage.BorderStyle = BorderStyle.None; 

			// Overrides the FixedSingle border the designer set; the icon is rebuilt from the
			// base64 text on every construction.
			labelImage.Image = LoadImageError32x32();
		}
		#region " Visual Studio Code - DO NOT MODIFY "
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer code here never assigns components, so the null check guards its
			// disposal.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmActivationSuccess));
			this.btnOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.labelBottom = new System.Windows.Forms.Label();
			this.labelImage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(200, 208);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(398, 24);
			this.label1.TabIndex = 1;
            this.label1.Text = "Your ~~ license is now activated.";
            // 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(64, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(398, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "Register Your Product to Get Your Free Upgrades.";
            // 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(64, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(398, 64);
			this.label3.TabIndex = 3;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(184, 160);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(120, 23);
			this.linkLabel1.TabIndex = 4;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Register online now";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// labelBottom
			// 
			this.labelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelBottom.Location = new System.Drawing.Point(-24, 192);
			this.labelBottom.Name = "labelBottom";
			this.labelBottom.Size = new System.Drawing.Size(539, 3);
			this.labelBottom.TabIndex = 12;
			// 
			// labelImage
			// 
			this.labelImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelImage.Location = new System.Drawing.Point(16, 61);
			this.labelImage.Name = "labelImage";
			this.labelImage.Size = new System.Drawing.Size(32, 32);
			this.labelImage.TabIndex = 13;
			// 
			// frmActivationSuccess
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(474, 240);
			this.Controls.Add(this.labelImage);
			this.Controls.Add(this.labelBottom);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmActivationSuccess";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~~ Activation Complete";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Any click on the link text opens the registration address.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // Show command 1 opens the target in a normal window; no parameters or working
            // directory are passed.
            ShellExecute(IntPtr.Zero, "open", Branding.RegisterUrl, null, null, 1/*SHOWNORMAL*/);
		}
        #endregion

        #region " Demo - Do Not Change below this line."

        // IMAGE 32x32 !!!
        // this function creates the actual image from a base64 serialized string
        private Image LoadImage32x32(string s)
        {
            Bitmap bmp = null;

            // Decodes the base64 text into bytes and reads them as an image from memory; the
            // stream is disposed when the using block ends.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(s)))
            {
                bmp = (System.Drawing.Image.FromStream(ms) as Bitmap);
                // Every pixel matching the top-left pixel's colour becomes transparent, so the
                // icon's background should match that corner.
                bmp.MakeTransparent(bmp.GetPixel(0, 0));
            }
            
            return bmp;
        }

        // the base64 serialized string
        private Image LoadImageError32x32()
        {
            string myImageInBase64 = "iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAIAAAD8GO2jAAAACXBIWXMAAA7DAAAOwwHHb6hkAAAIY0lEQVRIS7WWaVBTWRqGmd/d+mOsmpkikIBEFBdEFBAHuRvJTQiLIi6IouwgIKs2CggKiEsrLo2tttUojApmNwkkCFlYEnZiYtgRIggq5SzSTNV0a9d8IUx0HNupmaq+9VZy77nnvM8923e+39gVFdl99tIxmc+ePZuenn79+vXc3BzUXbJkybJly+zt7alUqm9Dw+eb21kAv6AHtbVFhYVVVVVqtXp4eBgAPy1ccAOPUAivoAJU+4zJpwEikai8vFylUs3Ozg4PjzSpWmuFyhvVqgs3VWcq5Kcv88or7tU8EJn6B6ACVIPK0OTTmP8sraioUMjl8Jm69k65ynBLPJ1/41nmZXPqhYnEs0/jykZjSgdiT+qjT7QnnagvPFOpaFBCZWgCDT/B+Kjo8qVLRqNx7OnTBlX3zYd/zvnmefKFmYSvX8Sce7m/dCYsfyr4mDksb3x3wdiuvIHdx/v25GqjvpIVnfkOOgoNofnHjA+f4bXZbO7s6hI+Gsy/MZ10/nnsuVfRZS/3lb6MLJ7ZfXLmMv/N3ab5pK+nA3OGQ3OHg4/2B2c/Ds3ShWcpEo7c1DS3QvOPGTYAdBA+AdyrHg4dLp+IKZvcX/oismRmb/GLiFPTYfmT8q5//Lxw/fDjz/Fl48z0fnaWicx4zEjrJVN1IWnyqAwLA0z+baysAJgiGEQYmUpuV9qF8agSc8Sp5xEnJ3cXWRSWb95XPPnWar9w3W944RuvJzMMRKoeT+5GkzrwxGZ2kjQq9fLQ0DBYvZ9zKwCWAUzUrSpBztWJvUVjO09MhBeYdxSYw/MnduRPbDs+Hpo7OjL1kw2Qd6XPL17PSNVjyb1IYtfWuPatsVr/GCUzlnek4BJYgeHi2MAfLGRYaiq1pqDCEFk4GHZ8NOzY2PZjo9usyh0NzR0hM4fiSod7TK8mpl5fqeryi9YQhwxYUi8S3+UX2+Ebo/M92Lp5v9ovqp48UCmtU4Df4v4AAGwWWM5fX70bU2La/lV/yJGh4KPDwfC7IE7OYGD2ICd7EEkybj7Y4Rul8tzbhiYZiEN6NLHXP67LL6bd94DWJ6rVO1LtHfnIfz8vIeMsGIKtpRM6rRY2ZH//QHZZY9jRvsBsEzsLZm9gQf2szH5WhomVbmKkGDnppuCs/qDM/pAsE57Y47Fb5R7e6LZNvjJE5sqRugZLVgbLVodKPcP5RESFwWCsrq4Gc7vamhrY9Pdq+PuOt3Cyesh0A9MiIzPNKgMj1UCkGIkUQ7VkbH7+r7OvZlq6p9cSxV94VtljtfZojT1aS4EbrIaC1jhgtcsZdzcE36i4fluj0YC5XfnFixBYyi7c3J7VwkjtIVL68BQ9lqLHD9n0eEt0l8cuZV9vr76nE5o9n5rcyC75YkO1A853wLggCsajLNyAaETNGvatQ5klYAvmdvl5eTDp2fkVQektWHIXktSDJC4KTerzj+tZv0sJRk5MYWd3d1urWqFQTD4ze5IA+BOUU1DeB+JSUC4Vq3UjK4MijoEtmNulHz4MATL5yLfkIY1/vM4vrsMvtnMrKK7La1+bC1sCn2aPculscWdnR6OiXiwWmyeeWgAedymYgILwPxCPgvAcsQeujDtYaB7YgvkiICG7IiBRtSWmzfegzjdatyW63X2XksoQOOA8KiGgYHw6S9Le3iGTCPl83sT4AmDDPQoqpCDA+FB8R5TryqxCbQDrEKUcuYjHKTYfaPaOavM5oF0b1gjuYA1yJAT2iGAFW6bVdQgFtVwu19qDLz3uO6BiBwQksoqCWHhUjOfGvBO4K3dxiKyTXFBc7n9Q4rNf6R2pWRPWYHFnCKmERY648F8AHQAEAoHZDIDSLz1qHVCZAyJ1XJADIgE5IiInjL+WdTs+tWhxkq3L9Pvb9/CoB96RDet2KGhMIcjqTsUBILJHhHR2HfRAKhHKZHVTU+aN5OklHnxHTE5F6h3Rekf4taiOikiWEwI34vo331YuLlPrRjManwTHfOe1R7I8UERjimgMERVEiMDdERfbI2I6WQ9z0NRYDyHlxfTzBYCQijXS0AbqohRUVE5D61Yx+J7M8+83mi1UpOWc9dx+j87iwYq0AAgRFReDAEBBJHRSodf36bTNEM9nZ19uYpUt9RDTMBUNVS6oaUGP6ESdO7smMrYIQsVJ61FvC3ayOrnPtitunPvOTIGTBWBxtwAwCQWRupAK08Bgv0k//nT8zd/+sol9Zul6qTOuccJAapAzqlqONa0mpR4BV6UyBQz7+2BnC9eHc0rWc753ZXGdmNbPl1BxKRWTUZA6F6ZifHxy9uXM3NwPc3NvvC0AmQve6oxZ1eyCq1cyGjYFPUjOOPNxuLYdOIODQ0ERJ9w5d1aw+DTiIc0CkFGxegdE7kwoZmdfv3v349u37wDgwzm31KOeTmhdcC0db1uBt6xiKDdyRGR4ycjISINC8fGBAwzrkalUqgN2lqwLrFoBA0VInHAZDZc7Ig00VKFQG+fn/z4/P6/rHvMgTv92g4JOtNNx7QqibTVTtSlIgoWe1TS3PXny5BNHpvX0sR76KpWGs6fQnX17FYvrEiBxJuqdcVgtSi/mWTLsFGN7CR5S7IZLlqM61wCdG6PFndXoFSQK3FnW0qL93KFvY0A/YKxSM4s92VfXkPfdyIeuDDk9oInyx8bfecl+7yX7g4+cjresYbWsYzV5Bko3krfSss6PjI7+97TFyrAlXuKHsqiEIh/OFXdm9TpSsJaUriUV68hH7iy5B1vmzuR6s68dSCitkzf+D4mXLcmwpY6PHxuuXqtMSD0VsqeQCC0GhewpSjp8+tr1O8Ynpv8ndbRlSr9i8vthugexBOIVxESIuxDfQXADj1BoOXJ/OTm3vvonjCftDf111twAAAAASUVORK5CYII=";
            // Each call decodes the embedded data again and returns a new Bitmap that the caller
            // owns.
            return this.LoadImage32x32(myImageInBase64);
        }
        #endregion
    }
    #endregion Class frmActivationSuccess *************************************
}
