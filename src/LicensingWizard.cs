/*
 * Runs as a command-line helper for licence activation and deactivation. On Load the raw command
 * line is split into arguments. A second argument of c70 or C70 opens the activation dialog, c87
 * or C87 opens the deactivation dialog, and in both cases the form then closes. Any other input
 * leaves a label saying the program is not meant to be run directly. After a dialog succeeds,
 * optional semicolon-separated data from the command line is decoded and used to write or remove a
 * design-time licence key under HKEY_CLASSES_ROOT\Licenses, and Environment.ExitCode tells the
 * caller whether both steps succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BrateVel
{
	public class LicensingWizard : Form
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the last command-line argument carrying the encoded registry data; only
        /// GetTransDataParts reads it, so ActivateLicense or DeactivateLicense must set it first.
        /// </summary>
        private string _envData;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.labText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labText.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labText.Location = new System.Drawing.Point(0, 0);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(384, 264);
            this.labText.TabIndex = 0;
            this.labText.Text = "label1";
            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LicensingWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 264);
            this.Controls.Add(this.labText);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicensingWizard";
            this.Text = "VelteNor Licensing Wizard";
            this.Load += new System.EventHandler(this.LicensingWizard_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Shared by the dialogs and the registry helpers; DeactivateLicense calls CDispose on it
        /// after a successful dialog.
        /// </summary>
        private ActivationService _activationService = new ActivationService();
        private System.Windows.Forms.Label labText;

        public LicensingWizard()
        {

#region " Visual Studio Code - DO NOT CHANGE "
            
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
#endregion
        }

        /// <summary>
        /// Dialog procedure for the wizard
        /// </summary>
        private void LicensingWizard_Load(object sender, EventArgs e)
        {
            // parts[0] is the program path as written in the command line, so the command letter
            // is parts[1].
            string[] parts = this.Parse(Environment.CommandLine);
            if (parts.Length > 1)
            {
                switch (parts[1])
                {
                    case "c70":
                    case "C70":
                        this.ActivateLicense(parts);
                        Close();
                        break;

                    case "c87":
                    case "C87":
                        this.DeactivateLicense(parts);
                        Close();
                        break;
                }
            }
            // This also runs after Close has been requested during Load; Mono disposes the form
            // at once on Close, and then there is nothing left to dress.
            if (!this.IsDisposed)
                this.SetAppearance();
        }

        // splits the command line at spaces, keeping quoted arguments together
        private string[] Parse(string cmdLine)
        {
            // Quotes are blanked and spaces inside them are swapped for '\xFFFF', so Split keeps a
            // quoted argument whole; the swap is then undone. For example, main.exe c70 "A B"
            // gives [main.exe, c70, A B].
            StringBuilder sbCmdLine = new StringBuilder(cmdLine);

            char spaceCode = '\xFFFF';

            bool bInQuotes = false;
            int i;
            for (i = 0; i < sbCmdLine.Length; i++)
            {
                if (sbCmdLine[i] == '\"')
                {
                    // A quote after a backslash does not toggle quoting, yet Split still breaks
                    // the token there, since the quote is among its separators.
                    if (i > 0 && sbCmdLine[i - 1] == '\\')
                        continue;
                    sbCmdLine[i] = ' ';
                    bInQuotes = !bInQuotes;
                    continue;
                }
                if (sbCmdLine[i] == ' ')
                {
                    if (bInQuotes)
                        sbCmdLine[i] = spaceCode;
                }
            }

            string cmdLineMod = sbCmdLine.ToString();

            string[] parts = cmdLineMod.Split(new char[] { ' ', '\"' }, StringSplitOptions.RemoveEmptyEntries);

            for (i = 0; i < parts.Length; i++)
                parts[i] = parts[i].Replace(spaceCode, ' ');

            return parts;
        }

        // sets the logo and the text for the product
        private void SetAppearance()
        {
            System.Type t = typeof(LicensingWizard);
            // Reads the logo from the resources of frmActivationMain, which are found by this
            // namespace plus that form's name.
            string resName = t.Namespace + ".frmActivationMain";
            System.Resources.ResourceManager resMan = new System.Resources.ResourceManager(resName, t.Assembly);
            Image imageLogo = (Image)resMan.GetObject("labelLogo.Image");
            resMan.ReleaseAllResources();

            // An assembly full name "Name, Version=x, Culture=..." split on '=' and ',' puts the
            // version number at index 2, and that is appended to the title.
            this.Text = this.Text + " (" + t.Assembly.FullName.Split("=,".ToCharArray())[2] + ")";
            this.labText.Image = imageLogo;

            this.labText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labText.Text = "The SydaNo program is part of the\nVelteNor Licensing Process\nand is not intended to be executed directly.";
        }

        private bool isSerial(string val)
        {
            // Accepts only 24- or 28-char serials that CValidateSerialNumber answers with 0; any
            // other input shows an error box before returning false.
            bool requirements = (val != null) && (val.Length == NativeActivation.C1SAC_LIC_PK_LEN_2STATE || val.Length == NativeActivation.C1SAC_LIC_PK_LEN_3STATE) && (_activationService != null && _activationService.CValidateSerialNumber(val, null, null) == 0);

            if (!requirements)
            {
                MessageBox.Show("Serial number is incorrect.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return requirements;
        }

        // parts [ main.exe, c70, serNum?, LCID?, envData? ]
        private void ActivateLicense(string[] parts)
        {
            string serialNumber = null;
            string lcidStr = null;

            if (parts != null && parts.Length > 2)
            {
                serialNumber = parts[2];
                if (parts.Length > 3)
                {
                    lcidStr = parts[3];
                    if (lcidStr == null || lcidStr.Length == 0)
                        lcidStr = null;
                    if (parts.Length > 4)
                        _envData = parts[4];
                }
            }
            // An absent or rejected serial is passed on as "", so the activation dialog opens with
            // an empty serial.
            if (serialNumber == null || !this.isSerial(serialNumber))
            {
                serialNumber = "";
            }

            // The LCID defaults to 30, and a value that does not parse or exceeds 30 falls back to
            // 30: "12" stays 12 and "99" becomes 30, while negative numbers pass unchanged.
            int lcid = 30;
            if (lcidStr != null)
            {
                if (!int.TryParse(lcidStr, out lcid) || lcid > 30)
                {
                    lcid = 30;
                }
            }

            frmActivationMain activationDlg = new frmActivationMain(_activationService, serialNumber, lcid);

            activationDlg.ShowDialog();

            bool ok = false;  // successful activation does not necessarily mean a successful addition of a design time license
            // The registry write runs only for a positive ReturnCode; zero or negative leaves ok
            // false, so the exit code is 70 only when both the dialog and the write succeed and
            // 0xAA otherwise.
            if (activationDlg.ReturnCode > 0)
            {
                ok = this.WriteRegistryDTLicense(_activationService, serialNumber);
                if (!ok)
                {
                    MessageBox.Show("The Activation was successful, but the attempt\nto add a design time license to your machine failed.",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // return code indicates system errors, not necessarily activation
            Environment.ExitCode = (activationDlg.ReturnCode == 0 || !ok) ? 0xAA : 70;
        }

        // parts [ main.exe, c87, serNum?, envData? ]
        private void DeactivateLicense(string[] parts)
        {
            string serialNumber = null;

            if (parts != null && parts.Length > 2)
            {
                serialNumber = parts[2];
                // An empty serial, or one equal to the command itself, counts as absent and is
                // replaced by CForSerialNumber when the service exists.
                if (serialNumber == null || serialNumber.Length == 0 || serialNumber == parts[1])
                    serialNumber = null;
                if (parts.Length > 3)
                    _envData = parts[3];
            }
            if (serialNumber == null && _activationService != null)
            {
                serialNumber = _activationService.CForSerialNumber();
            }

            frmDeactivate deactivateDlg = new frmDeactivate(_activationService, serialNumber);

            deactivateDlg.ShowDialog();

            bool ok = false;  // successful deactivation does not necessarily mean a successful removal of a design time license
            // Any non-zero ReturnCode counts as success, and the serial to remove is then taken
            // from the dialog. The exit code is 87 only if the removal also succeeds, else 0xBB.
            if (deactivateDlg.ReturnCode != 0)
            {
                _activationService.CDispose();
                serialNumber = deactivateDlg.GetSerialNumber();
                ok = this.DeleteRegistryDTLicense(_activationService, serialNumber);
                if (!ok)
                {
                    MessageBox.Show("The Deactivation was successful, but the attempt\nto remove the design time license from your machine failed.",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // return code indicates system errors, not necessarily activation
            Environment.ExitCode = (deactivateDlg.ReturnCode == 0 || !ok) ? 0xBB : 87;
        }

        // parse [ ver#, types, value... ]
        // return code:
        //  1   values parsed ok
        //  0   invalid or missing data - ignore
        // -1   error
        private int GetTransDataParts(out object[] parts)
        {
            // Expects "v1;types;val;val...", with one type letter per value: 's' for a base64
            // UTF-16 string and 'b' for base64 bytes. For example, "v1;sb;QQA=;AQI=" gives parts
            // ["A", {1,2}].
            int ret = 0;

            parts = null;

            string env = _envData;
            if (env == null)
                return ret;

            const char SEPARATOR = ';';
            string[] vals = env.Split(SEPARATOR);

            // check for custom data format ver#
            if (vals.Length == 0 || vals[0] == null || vals[0].Length == 0)
                return ret;

            // A first field without a leading 'v' or 'V' and a number, or with a version other
            // than 1, returns 0 and leaves parts null.
            if (vals[0].Length < 2 || char.ToLower(vals[0][0]) != 'v' || !int.TryParse(vals[0].Substring(1), out ret))
                return 0;
            if (ret != 1)
                return 0;

            // parse for version 1
            if (ret == 1 && vals.Length > 2)
            {
                parts = new object[vals.Length - 2];

                string types = vals[1].ToLower();

                // A type list whose length differs from the value count returns -1 with parts
                // already allocated.
                if (types.Length != parts.Length)
                    return -1;

                for (int i = 0; i < types.Length; i++)
                {
                    char type = types[i];
                    string val = vals[i + 2];
                    // An empty value becomes null whatever its type letter.
                    if (val == null || val.Length == 0)
                    {
                        parts[i] = null;
                        continue;
                    }

                    byte[] data = null;
                    try
                    {
                        data = Convert.FromBase64String(val);
                    }
                    catch
                    {
                        // Invalid base64 or an unknown type letter stops the loop and returns -1,
                        // leaving the remaining entries null.
                        ret = -1;
                        break;
                    }

                    if (type == 's')
                    {
                        val = System.Text.Encoding.Unicode.GetString(data);
                        parts[i] = val;
                    }
                    else if (type == 'b')
                    {
                        parts[i] = data;
                    }
                    else
                    {
                        ret = -1;
                        break;
                    }
                }
            }

            return ret;
        }

        // encoding
        // parts[0]		string	path
        // parts[1]		string	value name (use in place of the empty name "" to indicate the default value)
        // parts[2]		string	String data OR
        //				byte[]	Binary data
        // --- parts[3]	string	(for Win32 platform editions only) path for 64-bit edition
        // --- parts[4]	string	String data OR
        //				byte[]	Binary data
        private bool WriteRegistryDTLicense(ActivationService activationService, string serialNumber)
        {
            bool ok = false;

            object[] parts;
            int hr = this.GetTransDataParts(out parts);
            // Needs 3 to 5 decoded parts; a 4-part list writes only the first value, because
            // path64 is read only when there are 5.
            if (hr == 1 && parts != null && parts.Length >= 3 && parts.Length <= 5)
            {
                string path = parts[0] as string;
                string name = parts[1] as string;
                object data = parts[2];

                string path64 = null;
                object data64 = null;
                if (parts.Length == 5)
                {
                    path64 = parts[3] as string;
                    data64 = parts[4];
                }

                // Only paths that begin with "Licenses\" are written under HKEY_CLASSES_ROOT; any
                // other path leaves the registry untouched.
                if (!IsLicensesPath(path))
                    return ok;

                if (name == null)
                    name = "";

                // The value kind follows the data's type; anything other than string or byte[]
                // stays Unknown.
                Microsoft.Win32.RegistryValueKind valType = Microsoft.Win32.RegistryValueKind.Unknown;
                if (data is string)
                    valType = Microsoft.Win32.RegistryValueKind.String;
                else if (data is byte[])
                    valType = Microsoft.Win32.RegistryValueKind.Binary;

                Microsoft.Win32.RegistryKey oKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(path);
                if (oKey != null)
                {
                    oKey.SetValue(name, data, valType);
                    oKey.Close();
                    // The result reflects only the first write; the optional second key is written
                    // when its path also lies under Licenses\, but it does not change ok.
                    ok = true;
                }

                if (ok && data64 != null && IsLicensesPath(path64))
                {
                    valType = Microsoft.Win32.RegistryValueKind.Unknown;
                    if (data64 is string)
                        valType = Microsoft.Win32.RegistryValueKind.String;
                    else if (data64 is byte[])
                        valType = Microsoft.Win32.RegistryValueKind.Binary;

                    oKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(path64);
                    if (oKey != null)
                    {
                        oKey.SetValue(name, data64, valType);
                        oKey.Close();
                    }
                }
            }

            return ok;
        }

        // a design-time licence path lies inside HKEY_CLASSES_ROOT\Licenses, as the removal's
        // Substring(9) assumes
        private static bool IsLicensesPath(string path)
        {
            return path != null && path.StartsWith(@"Licenses\", StringComparison.OrdinalIgnoreCase);
        }

        // encoding
        // parts[0]		string	path
        private bool DeleteRegistryDTLicense(ActivationService activationService, string serialNumber)
        {
            bool ok = false;

            object[] parts;
            int hr = this.GetTransDataParts(out parts);
            string path = null;
            // A single decoded part supplies the path, but a non-null GetLicensePath result for
            // the serial overrides it.
            if (hr == 1 && parts != null && parts.Length == 1)
            {
                path = parts[0] as string;
            }

            string serialPath = activationService.GetLicensePath(serialNumber);
            if (serialPath != null)
                path = serialPath;
            if (!IsLicensesPath(path))
                return ok;

            // LicenseWriter is disposed when the using block ends, after DeleteMatchingKeys
            // returns.
            using (LicenseWriter licMachine = new LicenseWriter(2))
            {
                // Removes the leading 9 chars, the "Licenses\" that the check above requires.
                ok = licMachine.DeleteMatchingKeys(path.Substring(9));
            }

            return ok;
        }
	}
}
