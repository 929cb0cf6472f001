/*
 * Runs a seven-page wizard dialog in which the user either starts a trial or activates a product
 * key: automatically online, through a web page, by phone or by email. Each page is a tab, and
 * currentStep is the index of the tab being shown. ShowStep fills the fields of the current page
 * and selects its tab, then calls ManageStepsToDo, which recomputes nextStep, previousStep and the
 * Step* flags that enable or disable Next and Back. btnNext_Click acts on those flags through
 * ActivationService: CheckAuthorization for codes typed in by hand, and GetResponseStatus for
 * automatic activation, whose status MapActivationResult sorts into outcomes. After the dialog
 * closes, the caller reads ReturnCode, and the trial choice is written to or removed from a
 * registry value.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Reflection;
using Microsoft.Win32;

namespace BrateVel
{
	[ComVisible(false)]
	internal class frmActivationMain : System.Windows.Forms.Form
	{
#region Class Declaration

		#region Public Members

		/// <summary>
		/// ReturnCode is 1 after a successful activation and -1 after the activation-limit outcome.
		/// It is 0 otherwise, because OnLoad and every press of Next reset it to 0.
		/// </summary>
		internal int ReturnCode
		{
			get { return returnCode; }
		}

		internal string TheProductKey
		{
			get { return productKey; }
		}

		#endregion

		#region Private Members

		private int returnCode;
		/// <summary>
		/// OnLoad puts this count into the trial text. Zero or a negative value disables every
		/// trial option.
		/// </summary>
		private int numberOfCopiesRemaining;
		private string productKey = string.Empty;

		/// <summary>
		/// authNumber holds the ungrouped number fetched on steps 3, 5 and 6. emailAuthNumber holds
		/// the number the user typed on the email page, with its dashes removed. activationCode
		/// holds the text of whichever activation-code box changed last.
		/// </summary>
		private string authNumber = string.Empty;
		private string emailAuthNumber = string.Empty;
		private string activationCode = string.Empty;

		private ActivationService activationService;

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage TabWelcome;
		private System.Windows.Forms.TabPage TabProductKey;
		private System.Windows.Forms.TabPage TabNoConnection;
		private System.Windows.Forms.TabPage TabByPhone;
		private System.Windows.Forms.TabPage TabAlreadyActivated;
		private System.Windows.Forms.TabPage TabActivationOnWeb;
		private System.Windows.Forms.TabPage TabActivationByEmail;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Panel leftPanelWelcome;
		private System.Windows.Forms.Label labelTopTab2;
		private System.Windows.Forms.Button btnBuyOnline;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelTrialText;
		private System.Windows.Forms.Label labelActivate;
		private System.Windows.Forms.RadioButton radioTry;
		private System.Windows.Forms.RadioButton radioActivate;
		private System.Windows.Forms.Panel leftPanelProductKey;
		private System.Windows.Forms.Button btnBuyOnline1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.RadioButton radioOptAuto;
		private System.Windows.Forms.RadioButton radioOptWebsite;
		private System.Windows.Forms.RadioButton radioOptEmail;
		private System.Windows.Forms.RadioButton radioOptPhone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxPK;
		private System.Windows.Forms.Label labelProductKey1;
		private System.Windows.Forms.Label labelProductKey;
		private System.Windows.Forms.Panel leftPanelNoConnection;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label labelInternetUnavailable;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label labelTrial;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.RadioButton radioTry1;
		private System.Windows.Forms.RadioButton radioActivateByPhone;
		private System.Windows.Forms.Panel leftPanelByPhone;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button btnActivateOnline;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox textBoxAuthNumber;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox textBoxActivationCode;
		private System.Windows.Forms.TextBox textBoxProductKey1;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Panel leftPanelAlready;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Button buttonBuyOnline2;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label labelTrial2;
		private System.Windows.Forms.RadioButton radioTry2;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.RadioButton radioActivateDifferent;
		private System.Windows.Forms.Label labelLicenseAlreadyActivated;
		private System.Windows.Forms.LinkLabel linkWebActivation;
		private System.Windows.Forms.Panel leftPanelActivateOnWeb;
		private System.Windows.Forms.Button btnActivateOnline1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxAuthNumberWebSite;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxActivationCodeWebSite;
		private System.Windows.Forms.TextBox textBoxProductKeyWebSite;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxAuthNumberEmailOriginal;
		private System.Windows.Forms.LinkLabel linkSupportEmail;
		private System.Windows.Forms.Panel leftPanelByEmail;
		private System.Windows.Forms.Button buttonActivateOnline2;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.TextBox textBoxAuthNumberEmail;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox textBoxActivationCodeEmail;
		private System.Windows.Forms.TextBox textBoxProductKeyEmail;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label labelRightBottom;
		private System.Windows.Forms.LinkLabel linkLabelSupportCenter;
		private System.Windows.Forms.Label labelLogo;
		private System.Windows.Forms.Label labelRightTop;
		private System.Windows.Forms.Label labelRightLeft;
		private System.Windows.Forms.Label labelLeftRight;

		/// <summary>
		/// currentStep ranges from 0 to 6 and equals the selected tab index. In previousStep and
		/// nextStep, -1 means there is nothing to go to, which disables the matching button.
		/// </summary>
		private int currentStep;
		private int previousStep = -1;
		private int nextStep = -1;

		/// <summary>
		/// These four flags are cleared and recomputed on every ManageStepsToDo call, and
		/// btnNext_Click reads them to decide what Next does.
		/// </summary>
		private bool StepHasEmailAuthNumber = false;
		private bool StepIsProductKeyValid = false;
		private bool StepHasRadioButtonsChoice = false;
		private bool StepHasChoice = false;
		private readonly System.ComponentModel.Container components = null;
		/// <summary>
		/// stopEvents is a re-entrancy guard. While ShowStep changes checked states and texts, the
		/// handlers that call ManageStepsToDo return early, so navigation is computed once at the
		/// end of ShowStep.
		/// </summary>
		private bool stopEvents;
		/// <summary>
		/// openTrialNowChecked remembers the trial radio choice. ShowStep restores it on step 0,
		/// and the Closed handler writes it to the registry.
		/// </summary>
		private bool openTrialNowChecked;

		#endregion	
		
		#region Windows.DLL Entry Points
		/// <summary>
		/// Every call passes "open" and a show command of 1, which hands a URL or mailto link to
		/// the shell's default handler.
		/// </summary>
		[DllImport("Shell32.dll", EntryPoint="ShellExecute", CharSet=CharSet.Auto)]
		private static extern int ShellExecute(IntPtr hwnd, 
											   string lpOperation, 
											   string lpFile, 
											   string lpParameters, 
											   string lpDirectory, 
											   int nShowCmd);

		#endregion

		#endregion

		#region Class Initialization

		/// <summary>
		/// This constructor leaves activationService null. The auth-number fields then stay empty,
		/// and a choice on Next simply closes the dialog.
		/// </summary>
		public frmActivationMain()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
			// Add any constructor code after InitializeComponent call
			Branding.ReplaceProductTokenInControls(this);
		}

		/// <summary>
		/// The product name is set before the token-replacement pass, so that pass has the name
		/// available.
		/// </summary>
		public frmActivationMain(ActivationService licensing, string productKey, int numberOfCopiesRemaining)
		{
			this.productKey = productKey;
			this.numberOfCopiesRemaining = numberOfCopiesRemaining;

			// Required for Windows Form Designer support
			InitializeComponent();
			
			// Add any constructor code after InitializeComponent call
			Branding.SetProductName(licensing.GetProductName(productKey));
			Branding.ReplaceProductTokenInControls(this);

			// Setting the text fires textBoxPK_TextChanged, which copies the trimmed key back into
			// productKey and runs ManageStepsToDo for step 0. Making the box read-only fixes the
			// key to the value passed in.
			textBoxPK.Text = productKey;
			textBoxPK.ReadOnly = true;
			// Without a key, activation cannot proceed, so the welcome page is forced to the trial
			// choice. Checking radioTry also sets openTrialNowChecked through
			// radioActivation_CheckedChanged.
			if ((null==productKey) || (0 == productKey.Length))
			{
				radioActivate.Checked = false;
				radioActivate.Enabled = false;
				radioTry.Checked = true;
			}
			activationService = licensing;
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivationMain));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.TabWelcome = new System.Windows.Forms.TabPage();
			this.leftPanelWelcome = new System.Windows.Forms.Panel();
			this.labelTopTab2 = new System.Windows.Forms.Label();
			this.btnBuyOnline = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.labelTrialText = new System.Windows.Forms.Label();
			this.labelActivate = new System.Windows.Forms.Label();
			this.radioTry = new System.Windows.Forms.RadioButton();
			this.radioActivate = new System.Windows.Forms.RadioButton();
			this.TabProductKey = new System.Windows.Forms.TabPage();
			this.radioOptAuto = new System.Windows.Forms.RadioButton();
			this.radioOptWebsite = new System.Windows.Forms.RadioButton();
			this.radioOptPhone = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxPK = new System.Windows.Forms.TextBox();
			this.leftPanelProductKey = new System.Windows.Forms.Panel();
			this.btnBuyOnline1 = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.radioOptEmail = new System.Windows.Forms.RadioButton();
			this.labelProductKey1 = new System.Windows.Forms.Label();
			this.labelProductKey = new System.Windows.Forms.Label();
			this.TabNoConnection = new System.Windows.Forms.TabPage();
			this.leftPanelNoConnection = new System.Windows.Forms.Panel();
			this.label37 = new System.Windows.Forms.Label();
			this.labelInternetUnavailable = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.labelTrial = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.radioTry1 = new System.Windows.Forms.RadioButton();
			this.radioActivateByPhone = new System.Windows.Forms.RadioButton();
			this.TabByPhone = new System.Windows.Forms.TabPage();
			this.leftPanelByPhone = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.btnActivateOnline = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.textBoxAuthNumber = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.textBoxActivationCode = new System.Windows.Forms.TextBox();
			this.textBoxProductKey1 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.TabAlreadyActivated = new System.Windows.Forms.TabPage();
			this.leftPanelAlready = new System.Windows.Forms.Panel();
			this.label31 = new System.Windows.Forms.Label();
			this.buttonBuyOnline2 = new System.Windows.Forms.Button();
			this.label32 = new System.Windows.Forms.Label();
			this.labelTrial2 = new System.Windows.Forms.Label();
			this.radioTry2 = new System.Windows.Forms.RadioButton();
			this.label27 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.radioActivateDifferent = new System.Windows.Forms.RadioButton();
			this.labelLicenseAlreadyActivated = new System.Windows.Forms.Label();
			this.TabActivationOnWeb = new System.Windows.Forms.TabPage();
			this.linkWebActivation = new System.Windows.Forms.LinkLabel();
			this.leftPanelActivateOnWeb = new System.Windows.Forms.Panel();
			this.btnActivateOnline1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxAuthNumberWebSite = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxActivationCodeWebSite = new System.Windows.Forms.TextBox();
			this.textBoxProductKeyWebSite = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.TabActivationByEmail = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxAuthNumberEmailOriginal = new System.Windows.Forms.TextBox();
			this.linkSupportEmail = new System.Windows.Forms.LinkLabel();
			this.leftPanelByEmail = new System.Windows.Forms.Panel();
			this.buttonActivateOnline2 = new System.Windows.Forms.Button();
			this.label49 = new System.Windows.Forms.Label();
			this.textBoxAuthNumberEmail = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.textBoxActivationCodeEmail = new System.Windows.Forms.TextBox();
			this.textBoxProductKeyEmail = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.labelRightBottom = new System.Windows.Forms.Label();
			this.linkLabelSupportCenter = new System.Windows.Forms.LinkLabel();
			this.labelLogo = new System.Windows.Forms.Label();
			this.labelRightTop = new System.Windows.Forms.Label();
			this.labelRightLeft = new System.Windows.Forms.Label();
			this.labelLeftRight = new System.Windows.Forms.Label();
			this.tabControl.SuspendLayout();
			this.TabWelcome.SuspendLayout();
			this.leftPanelWelcome.SuspendLayout();
			this.TabProductKey.SuspendLayout();
			this.leftPanelProductKey.SuspendLayout();
			this.TabNoConnection.SuspendLayout();
			this.leftPanelNoConnection.SuspendLayout();
			this.TabByPhone.SuspendLayout();
			this.leftPanelByPhone.SuspendLayout();
			this.TabAlreadyActivated.SuspendLayout();
			this.leftPanelAlready.SuspendLayout();
			this.TabActivationOnWeb.SuspendLayout();
			this.leftPanelActivateOnWeb.SuspendLayout();
			this.TabActivationByEmail.SuspendLayout();
			this.leftPanelByEmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl.Controls.Add(this.TabWelcome);
			this.tabControl.Controls.Add(this.TabProductKey);
			this.tabControl.Controls.Add(this.TabNoConnection);
			this.tabControl.Controls.Add(this.TabByPhone);
			this.tabControl.Controls.Add(this.TabAlreadyActivated);
			this.tabControl.Controls.Add(this.TabActivationOnWeb);
			this.tabControl.Controls.Add(this.TabActivationByEmail);
			this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(552, 392);
			this.tabControl.TabIndex = 4;
			this.tabControl.TabStop = false;
			this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
			// 
			// TabWelcome
			// 
			this.TabWelcome.Controls.Add(this.leftPanelWelcome);
			this.TabWelcome.Controls.Add(this.label7);
			this.TabWelcome.Controls.Add(this.labelTrialText);
			this.TabWelcome.Controls.Add(this.labelActivate);
			this.TabWelcome.Controls.Add(this.radioTry);
			this.TabWelcome.Controls.Add(this.radioActivate);
			this.TabWelcome.Location = new System.Drawing.Point(4, 25);
			this.TabWelcome.Name = "Welcome";
			this.TabWelcome.Size = new System.Drawing.Size(544, 363);
			this.TabWelcome.TabIndex = 0;
			this.TabWelcome.Text = "Welcome";
			// 
			// leftPanelWelcome
			// 
			this.leftPanelWelcome.BackColor = System.Drawing.Color.White;
			this.leftPanelWelcome.Controls.Add(this.labelTopTab2);
			this.leftPanelWelcome.Controls.Add(this.btnBuyOnline);
			this.leftPanelWelcome.ForeColor = System.Drawing.SystemColors.ControlText;
			this.leftPanelWelcome.Location = new System.Drawing.Point(2, 80);
			this.leftPanelWelcome.Name = "panel5";
			this.leftPanelWelcome.Size = new System.Drawing.Size(118, 304);
			this.leftPanelWelcome.TabIndex = 44;
			// 
			// labelTopTab2
			// 
			this.labelTopTab2.BackColor = System.Drawing.Color.White;
			this.labelTopTab2.Location = new System.Drawing.Point(3, 0);
			this.labelTopTab2.Name = "labelWelcome";
			this.labelTopTab2.Size = new System.Drawing.Size(111, 256);
			this.labelTopTab2.TabIndex = 15;
			this.labelTopTab2.Text = resources.GetString("labelWelcome.Text");
			// 
			// btnBuyOnline
			// 
			this.btnBuyOnline.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBuyOnline.Location = new System.Drawing.Point(24, 264);
			this.btnBuyOnline.Name = "buttonBuyOnline";
			this.btnBuyOnline.Size = new System.Drawing.Size(75, 23);
			this.btnBuyOnline.TabIndex = 2;
			this.btnBuyOnline.Text = "Buy Online";
			this.btnBuyOnline.Click += new System.EventHandler(this.btnBuyOnline_Click);
			// 
			// label7
			// 
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label7.Location = new System.Drawing.Point(192, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(280, 71);
			this.label7.TabIndex = 22;
			this.label7.Text = "Welcome to ~~";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelTrialText
			// 
			this.labelTrialText.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTrialText.Location = new System.Drawing.Point(176, 215);
			this.labelTrialText.Name = "labelTrialText";
			this.labelTrialText.Size = new System.Drawing.Size(296, 64);
			this.labelTrialText.TabIndex = 21;
			this.labelTrialText.Text = "When your 30-day trial expires, you will need to activate a ~~ license to continue using it.";
			// 
			// labelActivate
			// 
			this.labelActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelActivate.Location = new System.Drawing.Point(176, 127);
			this.labelActivate.Name = "labelActivate";
			this.labelActivate.Size = new System.Drawing.Size(296, 48);
			this.labelActivate.TabIndex = 18;
			this.labelActivate.Text = "Activation requires a Serial Number. If you do not have a Serial Number, you can " +
				"continue with a trial or purchase one by pressing the button below.";
			// 
			// radioTry
			// 
			this.radioTry.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioTry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioTry.Location = new System.Drawing.Point(136, 183);
			this.radioTry.Name = "radioTry";
			this.radioTry.Size = new System.Drawing.Size(384, 24);
			this.radioTry.TabIndex = 3;
			this.radioTry.CheckedChanged += new System.EventHandler(this.radioActivation_CheckedChanged);
			// 
			// radioActivate
			// 
			this.radioActivate.Checked = true;
			this.radioActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioActivate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioActivate.Location = new System.Drawing.Point(136, 95);
			this.radioActivate.Name = "radioActivate";
			this.radioActivate.Size = new System.Drawing.Size(296, 24);
			this.radioActivate.TabIndex = 1;
			this.radioActivate.TabStop = true;
			this.radioActivate.Text = "Activate using your serial number";
			this.radioActivate.CheckedChanged += new System.EventHandler(this.radioActivation_CheckedChanged);
			// 
			// TabProductKey
			// 
			this.TabProductKey.Controls.Add(this.radioOptAuto);
			this.TabProductKey.Controls.Add(this.radioOptWebsite);
			this.TabProductKey.Controls.Add(this.radioOptPhone);
			this.TabProductKey.Controls.Add(this.label1);
			this.TabProductKey.Controls.Add(this.textBoxPK);
			this.TabProductKey.Controls.Add(this.leftPanelProductKey);
			this.TabProductKey.Controls.Add(this.radioOptEmail);
			this.TabProductKey.Controls.Add(this.labelProductKey1);
			this.TabProductKey.Controls.Add(this.labelProductKey);
			this.TabProductKey.Location = new System.Drawing.Point(4, 25);
			this.TabProductKey.Name = "ProductKey";
			this.TabProductKey.Size = new System.Drawing.Size(544, 363);
			this.TabProductKey.TabIndex = 2;
			this.TabProductKey.Text = "ProductKey";
			// 
			// radioOptAuto
			// 
			this.radioOptAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioOptAuto.Location = new System.Drawing.Point(292, 241);
			this.radioOptAuto.Name = "radioOptAuto";
			this.radioOptAuto.Size = new System.Drawing.Size(132, 24);
			this.radioOptAuto.TabIndex = 7;
			this.radioOptAuto.TabStop = true;
			this.radioOptAuto.Text = "Automatically online";
			// 
			// radioOptWebsite
			// 
			this.radioOptWebsite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioOptWebsite.Location = new System.Drawing.Point(292, 271);
			this.radioOptWebsite.Name = "radioOptWebsite";
			this.radioOptWebsite.Size = new System.Drawing.Size(96, 24);
			this.radioOptWebsite.TabIndex = 8;
			this.radioOptWebsite.TabStop = true;
			this.radioOptWebsite.Text = "On the web site";
			// 
			// radioOptPhone
			// 
			this.radioOptPhone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioOptPhone.Location = new System.Drawing.Point(292, 331);
			this.radioOptPhone.Name = "radioOptPhone";
			this.radioOptPhone.Size = new System.Drawing.Size(106, 24);
			this.radioOptPhone.TabIndex = 10;
			this.radioOptPhone.TabStop = true;
			this.radioOptPhone.Text = "Over the phone";
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(197, 246);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 21);
			this.label1.TabIndex = 46;
			this.label1.Text = "You can activate:";
			// 
			// textBoxPK
			// 
			this.textBoxPK.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPK.Location = new System.Drawing.Point(200, 96);
			this.textBoxPK.Name = "textBoxPK";
			this.textBoxPK.Size = new System.Drawing.Size(255, 21);
			this.textBoxPK.TabIndex = 45;
			this.textBoxPK.TextChanged += new System.EventHandler(this.textBoxPK_TextChanged);
			this.textBoxPK.KeyPress += new KeyPressEventHandler(this.textBoxPK_KeyPress);
			// 
			// leftPanelProductKey
			// 
			this.leftPanelProductKey.BackColor = System.Drawing.Color.White;
			this.leftPanelProductKey.Controls.Add(this.btnBuyOnline1);
			this.leftPanelProductKey.Controls.Add(this.label15);
			this.leftPanelProductKey.ForeColor = System.Drawing.SystemColors.ControlText;
			this.leftPanelProductKey.Location = new System.Drawing.Point(2, 80);
			this.leftPanelProductKey.Name = "panel2";
			this.leftPanelProductKey.Size = new System.Drawing.Size(118, 304);
			this.leftPanelProductKey.TabIndex = 43;
			// 
			// btnBuyOnline1
			// 
			this.btnBuyOnline1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBuyOnline1.Location = new System.Drawing.Point(24, 240);
			this.btnBuyOnline1.Name = "buttonBuyOnline1";
			this.btnBuyOnline1.Size = new System.Drawing.Size(75, 23);
			this.btnBuyOnline1.TabIndex = 34;
			this.btnBuyOnline1.Text = "Buy Online";
			this.btnBuyOnline1.Click += new System.EventHandler(this.btnBuyOnline_Click);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(3, 0);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(111, 232);
			this.label15.TabIndex = 35;
			this.label15.Text = resources.GetString("label15.Text");
			// 
			// radioOptEmail
			// 
			this.radioOptEmail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioOptEmail.Location = new System.Drawing.Point(292, 301);
			this.radioOptEmail.Name = "radioOptEmail";
			this.radioOptEmail.Size = new System.Drawing.Size(69, 24);
			this.radioOptEmail.TabIndex = 9;
			this.radioOptEmail.TabStop = true;
			this.radioOptEmail.Text = "By email";
			// 
			// labelProductKey1
			// 
			this.labelProductKey1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelProductKey1.Location = new System.Drawing.Point(150, 136);
			this.labelProductKey1.Name = "labelProductKey1";
			this.labelProductKey1.Size = new System.Drawing.Size(369, 102);
			this.labelProductKey1.TabIndex = 31;
			this.labelProductKey1.Text = resources.GetString("labelProductKey1.Text");
			// 
			// labelProductKey
			// 
			this.labelProductKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelProductKey.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelProductKey.Location = new System.Drawing.Point(153, 16);
			this.labelProductKey.Name = "labelProductKey";
			this.labelProductKey.Size = new System.Drawing.Size(366, 59);
			this.labelProductKey.TabIndex = 29;
			this.labelProductKey.Text = "Activate Using Your ~~ Serial Number";
			this.labelProductKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TabNoConnection
			// 
			this.TabNoConnection.Controls.Add(this.leftPanelNoConnection);
			this.TabNoConnection.Controls.Add(this.labelInternetUnavailable);
			this.TabNoConnection.Controls.Add(this.label36);
			this.TabNoConnection.Controls.Add(this.labelTrial);
			this.TabNoConnection.Controls.Add(this.label28);
			this.TabNoConnection.Controls.Add(this.radioTry1);
			this.TabNoConnection.Controls.Add(this.radioActivateByPhone);
			this.TabNoConnection.Location = new System.Drawing.Point(4, 25);
			this.TabNoConnection.Name = "NoConnection";
			this.TabNoConnection.Size = new System.Drawing.Size(544, 363);
			this.TabNoConnection.TabIndex = 1;
			this.TabNoConnection.Text = "NoConnection";
			// 
			// leftPanelNoConnection
			// 
			this.leftPanelNoConnection.BackColor = System.Drawing.Color.White;
			this.leftPanelNoConnection.Controls.Add(this.label37);
			this.leftPanelNoConnection.Location = new System.Drawing.Point(2, 80);
			this.leftPanelNoConnection.Name = "panel3";
			this.leftPanelNoConnection.Size = new System.Drawing.Size(118, 304);
			this.leftPanelNoConnection.TabIndex = 30;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(3, 16);
			this.label37.Name = "label11";
			this.label37.Size = new System.Drawing.Size(112, 96);
			this.label37.TabIndex = 23;
			this.label37.Text = "If you wish to try online activation again, press the Back button and re-try onlin" +
				"e activation.";
			// 
			// labelInternetUnavailable
			// 
			this.labelInternetUnavailable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelInternetUnavailable.Location = new System.Drawing.Point(172, 64);
			this.labelInternetUnavailable.Name = "label12";
			this.labelInternetUnavailable.Size = new System.Drawing.Size(320, 32);
			this.labelInternetUnavailable.TabIndex = 29;
			this.labelInternetUnavailable.Text = "The ~~ Product Activation Wizard did not detect an Internet connection.";
			// 
			// label36
			// 
			this.label36.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label36.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label36.Location = new System.Drawing.Point(168, 16);
			this.label36.Name = "label8";
			this.label36.Size = new System.Drawing.Size(336, 32);
			this.label36.TabIndex = 28;
			this.label36.Text = "No Internet Connection Detected";
			// 
			// labelTrial
			// 
			this.labelTrial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTrial.Location = new System.Drawing.Point(212, 248);
			this.labelTrial.Name = "labelTrial1";
			this.labelTrial.Size = new System.Drawing.Size(296, 40);
			this.labelTrial.TabIndex = 27;
			this.labelTrial.Text = "You will be able to use ~~ on a trial basis for 30 days.";
			// 
			// label28
			// 
			this.label28.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label28.Location = new System.Drawing.Point(212, 152);
			this.label28.Name = "label10";
			this.label28.Size = new System.Drawing.Size(296, 32);
			this.label28.TabIndex = 26;
			this.label28.Text = "You will be given steps to complete the process by telephone.";
			// 
			// radioTry1
			// 
			this.radioTry1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioTry1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioTry1.Location = new System.Drawing.Point(172, 208);
			this.radioTry1.Name = "radioTry1";
			this.radioTry1.Size = new System.Drawing.Size(256, 24);
			this.radioTry1.TabIndex = 2;
			this.radioTry1.Text = "Activate later";
			this.radioTry1.CheckedChanged += new System.EventHandler(this.check_RadioChanged);
			// 
			// radioActivateByPhone
			// 
			this.radioActivateByPhone.Checked = true;
			this.radioActivateByPhone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioActivateByPhone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioActivateByPhone.Location = new System.Drawing.Point(172, 120);
			this.radioActivateByPhone.Name = "radioActivateByPhone";
			this.radioActivateByPhone.Size = new System.Drawing.Size(296, 24);
			this.radioActivateByPhone.TabIndex = 1;
			this.radioActivateByPhone.TabStop = true;
			this.radioActivateByPhone.Text = "Activate over the phone";
			this.radioActivateByPhone.CheckedChanged += new System.EventHandler(this.check_RadioChanged);
			// 
			// TabByPhone
			// 
			this.TabByPhone.Controls.Add(this.leftPanelByPhone);
			this.TabByPhone.Controls.Add(this.textBoxAuthNumber);
			this.TabByPhone.Controls.Add(this.label35);
			this.TabByPhone.Controls.Add(this.textBoxActivationCode);
			this.TabByPhone.Controls.Add(this.textBoxProductKey1);
			this.TabByPhone.Controls.Add(this.label24);
			this.TabByPhone.Controls.Add(this.label25);
			this.TabByPhone.Controls.Add(this.label22);
			this.TabByPhone.Controls.Add(this.label23);
			this.TabByPhone.Controls.Add(this.label21);
			this.TabByPhone.Controls.Add(this.label20);
			this.TabByPhone.Controls.Add(this.label19);
			this.TabByPhone.Controls.Add(this.label18);
			this.TabByPhone.Location = new System.Drawing.Point(4, 25);
			this.TabByPhone.Name = "ByPhone";
			this.TabByPhone.Size = new System.Drawing.Size(544, 363);
			this.TabByPhone.TabIndex = 3;
			this.TabByPhone.Text = "ByPhone";
			// 
			// leftPanelByPhone
			// 
			this.leftPanelByPhone.BackColor = System.Drawing.Color.White;
			this.leftPanelByPhone.Controls.Add(this.label17);
			this.leftPanelByPhone.Controls.Add(this.btnActivateOnline);
			this.leftPanelByPhone.Controls.Add(this.label16);
			this.leftPanelByPhone.Location = new System.Drawing.Point(2, 80);
			this.leftPanelByPhone.Name = "panel4";
			this.leftPanelByPhone.Size = new System.Drawing.Size(118, 304);
			this.leftPanelByPhone.TabIndex = 48;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(3, 88);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(112, 152);
			this.label17.TabIndex = 40;
			this.label17.Text = "If the current time is not during the regular hours, and you still wish to activa" +
				"te via phone, cancel this process and continue with a trial until you can call C" +
				"ustomer Service during regular hours.";
			// 
			// btnActivateOnline
			// 
			this.btnActivateOnline.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnActivateOnline.Location = new System.Drawing.Point(8, 48);
			this.btnActivateOnline.Name = "buttonActivateOnline";
			this.btnActivateOnline.Size = new System.Drawing.Size(96, 23);
			this.btnActivateOnline.TabIndex = 38;
			this.btnActivateOnline.Text = "Activate Online";
			this.btnActivateOnline.Click += new System.EventHandler(this.tabControl_Click);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(3, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 48);
			this.label16.TabIndex = 39;
			this.label16.Text = "If you wish to activate online, press the button below.";
			// 
			// textBoxAuthNumber
			// 
			this.textBoxAuthNumber.Location = new System.Drawing.Point(192, 248);
			this.textBoxAuthNumber.Name = "textBoxAuthNumber";
			this.textBoxAuthNumber.ReadOnly = true;
			this.textBoxAuthNumber.Size = new System.Drawing.Size(304, 21);
			this.textBoxAuthNumber.TabIndex = 46;
			this.textBoxAuthNumber.TabStop = false;
			this.textBoxAuthNumber.TextChanged += new System.EventHandler(this.textBoxAuthNumber_TextChanged);
			// 
			// label35
			// 
			this.label35.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label35.Location = new System.Drawing.Point(192, 216);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(304, 32);
			this.label35.TabIndex = 47;
			this.label35.Text = "Read the following Authentication Number to the Customer Service representative:";
			// 
			// textBoxActivationCode
			// 
			this.textBoxActivationCode.Location = new System.Drawing.Point(192, 304);
			this.textBoxActivationCode.Name = "textBoxActivationCode";
			this.textBoxActivationCode.Size = new System.Drawing.Size(304, 21);
			this.textBoxActivationCode.TabIndex = 1;
			this.textBoxActivationCode.Text = "Activation Code";
			this.textBoxActivationCode.TextChanged += new System.EventHandler(this.textBoxActivationCode_TextChanged);
			// 
			// textBoxProductKey1
			// 
			this.textBoxProductKey1.Location = new System.Drawing.Point(192, 192);
			this.textBoxProductKey1.Name = "textBoxProductKey1";
			this.textBoxProductKey1.ReadOnly = true;
			this.textBoxProductKey1.Size = new System.Drawing.Size(304, 21);
			this.textBoxProductKey1.TabIndex = 2;
			this.textBoxProductKey1.TabStop = false;
			this.textBoxProductKey1.TextChanged += new System.EventHandler(this.textBoxAuthNumber_TextChanged);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(176, 280);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(16, 16);
			this.label24.TabIndex = 45;
			this.label24.Text = "3.";
			// 
			// label25
			// 
			this.label25.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label25.Location = new System.Drawing.Point(192, 280);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(304, 16);
			this.label25.TabIndex = 44;
			this.label25.Text = "Enter the Activation Code the representative gives you:";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(176, 160);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(16, 16);
			this.label22.TabIndex = 43;
			this.label22.Text = "2.";
			// 
			// label23
			// 
			this.label23.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label23.Location = new System.Drawing.Point(192, 160);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(304, 32);
			this.label23.TabIndex = 42;
			this.label23.Text = "Read the following Serial Number to the Customer Service representative:";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(176, 108);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(16, 16);
			this.label21.TabIndex = 41;
			this.label21.Text = "1.";
			// 
			// label20
			// 
			this.label20.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label20.Location = new System.Drawing.Point(192, 108);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(304, 44);
			this.label20.TabIndex = 40;
			this.label20.Text = "Call Customer Service at 800.555.0199 (U.S and Canada) or 212.555.0147 (International)" +
				" 9:00 a.m. to 5:00 p.m. EST Monday through Friday.";
			// 
			// label19
			// 
			this.label19.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label19.Location = new System.Drawing.Point(172, 56);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(320, 48);
			this.label19.TabIndex = 39;
			this.label19.Text = "Either you chose to activate by phone or an Internet connection was not detected" +
				". Follow the steps below to activate by phone.";
			// 
			// label18
			// 
			this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label18.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label18.Location = new System.Drawing.Point(200, 16);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(280, 32);
			this.label18.TabIndex = 38;
			this.label18.Text = "Activate By Phone";
			// 
			// TabAlreadyActivated
			// 
			this.TabAlreadyActivated.Controls.Add(this.leftPanelAlready);
			this.TabAlreadyActivated.Controls.Add(this.labelTrial2);
			this.TabAlreadyActivated.Controls.Add(this.radioTry2);
			this.TabAlreadyActivated.Controls.Add(this.label27);
			this.TabAlreadyActivated.Controls.Add(this.label29);
			this.TabAlreadyActivated.Controls.Add(this.radioActivateDifferent);
			this.TabAlreadyActivated.Controls.Add(this.labelLicenseAlreadyActivated);
			this.TabAlreadyActivated.Location = new System.Drawing.Point(4, 25);
			this.TabAlreadyActivated.Name = "AlreadyActivated";
			this.TabAlreadyActivated.Size = new System.Drawing.Size(544, 363);
			this.TabAlreadyActivated.TabIndex = 4;
			this.TabAlreadyActivated.Text = "AlreadyActivated";
			// 
			// leftPanelAlready
			// 
			this.leftPanelAlready.BackColor = System.Drawing.Color.White;
			this.leftPanelAlready.Controls.Add(this.label31);
			this.leftPanelAlready.Controls.Add(this.buttonBuyOnline2);
			this.leftPanelAlready.Controls.Add(this.label32);
			this.leftPanelAlready.Location = new System.Drawing.Point(2, 80);
			this.leftPanelAlready.Name = "panel1";
			this.leftPanelAlready.Size = new System.Drawing.Size(118, 304);
			this.leftPanelAlready.TabIndex = 41;
			// 
			// label31
			// 
			this.label31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label31.Location = new System.Drawing.Point(4, 200);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(100, 72);
			this.label31.TabIndex = 43;
			this.label31.Text = "You can also purchase over the phone by calling 800.555.0199.";
			// 
			// buttonBuyOnline2
			// 
			this.buttonBuyOnline2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBuyOnline2.Location = new System.Drawing.Point(20, 160);
			this.buttonBuyOnline2.Name = "buttonBuyOnline2";
			this.buttonBuyOnline2.Size = new System.Drawing.Size(75, 23);
			this.buttonBuyOnline2.TabIndex = 41;
			this.buttonBuyOnline2.Text = "Buy Online";
			this.buttonBuyOnline2.Click += new System.EventHandler(this.btnBuyOnline_Click);
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(3, 0);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(110, 144);
			this.label32.TabIndex = 42;
			this.label32.Text = "~~ allows you three activations per Serial Number. You are getting this message b" +
				"ecause you have reached your limit. If you need to purchase another license, pre" +
				"ss the button below.";
			// 
			// labelTrial2
			// 
			this.labelTrial2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTrial2.Location = new System.Drawing.Point(208, 248);
			this.labelTrial2.Name = "labelTrial2";
			this.labelTrial2.Size = new System.Drawing.Size(296, 32);
			this.labelTrial2.TabIndex = 36;
			this.labelTrial2.Text = "You may use ~~ without activation for 30 days.";
			// 
			// radioTry2
			// 
			this.radioTry2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioTry2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioTry2.Location = new System.Drawing.Point(172, 208);
			this.radioTry2.Name = "radioTry2";
			this.radioTry2.Size = new System.Drawing.Size(256, 24);
			this.radioTry2.TabIndex = 3;
			this.radioTry2.Text = "Continue with trial";
			this.radioTry2.CheckedChanged += new System.EventHandler(this.radioAlreadyActivated_CheckedChanged);
			// 
			// label27
			// 
			this.label27.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label27.Location = new System.Drawing.Point(172, 64);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(320, 48);
			this.label27.TabIndex = 34;
			this.label27.Text = "Your Serial Number has already been activated three times. You must either deacti" +
				"vate a copy or purchase another license. You may also continue with a 30-day tri" +
				"al.";
			// 
			// label29
			// 
			this.label29.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label29.Location = new System.Drawing.Point(208, 168);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(296, 24);
			this.label29.TabIndex = 32;
			this.label29.Text = "This will restart the activation process.";
			// 
			// radioActivateDifferent
			// 
			this.radioActivateDifferent.Checked = true;
			this.radioActivateDifferent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioActivateDifferent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.radioActivateDifferent.Location = new System.Drawing.Point(172, 136);
			this.radioActivateDifferent.Name = "radioActivateDifferent";
			this.radioActivateDifferent.Size = new System.Drawing.Size(296, 24);
			this.radioActivateDifferent.TabIndex = 1;
			this.radioActivateDifferent.TabStop = true;
			this.radioActivateDifferent.Text = "Activate a different Serial Number";
			this.radioActivateDifferent.CheckedChanged += new System.EventHandler(this.radioAlreadyActivated_CheckedChanged);
			// 
			// labelLicenseAlreadyActivated
			// 
			this.labelLicenseAlreadyActivated.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelLicenseAlreadyActivated.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelLicenseAlreadyActivated.Location = new System.Drawing.Point(168, 16);
			this.labelLicenseAlreadyActivated.Name = "label26";
			this.labelLicenseAlreadyActivated.Size = new System.Drawing.Size(292, 32);
			this.labelLicenseAlreadyActivated.TabIndex = 23;
			this.labelLicenseAlreadyActivated.Text = "License Already Activated";
			// 
			// TabActivationOnWeb
			// 
			this.TabActivationOnWeb.Controls.Add(this.linkWebActivation);
			this.TabActivationOnWeb.Controls.Add(this.leftPanelActivateOnWeb);
			this.TabActivationOnWeb.Controls.Add(this.textBoxAuthNumberWebSite);
			this.TabActivationOnWeb.Controls.Add(this.label4);
			this.TabActivationOnWeb.Controls.Add(this.textBoxActivationCodeWebSite);
			this.TabActivationOnWeb.Controls.Add(this.textBoxProductKeyWebSite);
			this.TabActivationOnWeb.Controls.Add(this.label5);
			this.TabActivationOnWeb.Controls.Add(this.label6);
			this.TabActivationOnWeb.Controls.Add(this.label9);
			this.TabActivationOnWeb.Controls.Add(this.label13);
			this.TabActivationOnWeb.Controls.Add(this.label14);
			this.TabActivationOnWeb.Controls.Add(this.label30);
			this.TabActivationOnWeb.Controls.Add(this.label34);
			this.TabActivationOnWeb.Controls.Add(this.label38);
			this.TabActivationOnWeb.Location = new System.Drawing.Point(4, 25);
			this.TabActivationOnWeb.Name = "ByWebSite";
			this.TabActivationOnWeb.Size = new System.Drawing.Size(544, 363);
			this.TabActivationOnWeb.TabIndex = 5;
			this.TabActivationOnWeb.Text = "ByWebSite";
			// 
			// linkWebActivation
			// 
			this.linkWebActivation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.linkWebActivation.Location = new System.Drawing.Point(242, 104);
			this.linkWebActivation.Name = "linkLabel2";
			this.linkWebActivation.Size = new System.Drawing.Size(280, 23);
			this.linkWebActivation.TabIndex = 62;
			this.linkWebActivation.TabStop = true;
			this.linkWebActivation.Text = "http://activation.example/activate";
			this.linkWebActivation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
			// 
			// leftPanelActivateOnWeb
			// 
			this.leftPanelActivateOnWeb.BackColor = System.Drawing.Color.White;
			this.leftPanelActivateOnWeb.Controls.Add(this.btnActivateOnline1);
			this.leftPanelActivateOnWeb.Controls.Add(this.label3);
			this.leftPanelActivateOnWeb.Location = new System.Drawing.Point(2, 80);
			this.leftPanelActivateOnWeb.Name = "panel6";
			this.leftPanelActivateOnWeb.Size = new System.Drawing.Size(118, 304);
			this.leftPanelActivateOnWeb.TabIndex = 61;
			// 
			// btnActivateOnline1
			// 
			this.btnActivateOnline1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnActivateOnline1.Location = new System.Drawing.Point(8, 48);
			this.btnActivateOnline1.Name = "button1";
			this.btnActivateOnline1.Size = new System.Drawing.Size(96, 23);
			this.btnActivateOnline1.TabIndex = 38;
			this.btnActivateOnline1.Text = "Activate Online";
			this.btnActivateOnline1.Click += new System.EventHandler(this.tabControl_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 48);
			this.label3.TabIndex = 39;
			this.label3.Text = "If you wish to activate online, press the button below.";
			// 
			// textBoxAuthNumberWebSite
			// 
			this.textBoxAuthNumberWebSite.Location = new System.Drawing.Point(176, 216);
			this.textBoxAuthNumberWebSite.Name = "textBoxAuthNumberWebSite";
			this.textBoxAuthNumberWebSite.ReadOnly = true;
			this.textBoxAuthNumberWebSite.Size = new System.Drawing.Size(320, 21);
			this.textBoxAuthNumberWebSite.TabIndex = 59;
			this.textBoxAuthNumberWebSite.TabStop = false;
			// 
			// label4
			// 
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Location = new System.Drawing.Point(176, 192);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(360, 16);
			this.label4.TabIndex = 60;
			this.label4.Text = "Enter the following Authentication Number in the appropriate field:";
			// 
			// textBoxActivationCodeWebSite
			// 
			this.textBoxActivationCodeWebSite.Location = new System.Drawing.Point(176, 280);
			this.textBoxActivationCodeWebSite.Name = "textBoxActivationCodeWebSite";
			this.textBoxActivationCodeWebSite.Size = new System.Drawing.Size(320, 21);
			this.textBoxActivationCodeWebSite.TabIndex = 49;
			this.textBoxActivationCodeWebSite.Text = "Activation Code";
			this.textBoxActivationCodeWebSite.TextChanged += new System.EventHandler(this.textBoxActivationCodeWebSite_TextChanged);
			// 
			// textBoxProductKeyWebSite
			// 
			this.textBoxProductKeyWebSite.Location = new System.Drawing.Point(176, 160);
			this.textBoxProductKeyWebSite.Name = "textBoxProductKeyWebSite";
			this.textBoxProductKeyWebSite.ReadOnly = true;
			this.textBoxProductKeyWebSite.Size = new System.Drawing.Size(320, 21);
			this.textBoxProductKeyWebSite.TabIndex = 50;
			this.textBoxProductKeyWebSite.TabStop = false;
			// 
			// label5
			// 
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label5.Location = new System.Drawing.Point(160, 256);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(16, 16);
			this.label5.TabIndex = 58;
			this.label5.Text = "3.";
			// 
			// label6
			// 
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Location = new System.Drawing.Point(176, 256);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(304, 16);
			this.label6.TabIndex = 57;
			this.label6.Text = "When you receive Activation Code, enter it here:";
			// 
			// label9
			// 
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label9.Location = new System.Drawing.Point(160, 136);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 16);
			this.label9.TabIndex = 56;
			this.label9.Text = "2.";
			// 
			// label13
			// 
			this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label13.Location = new System.Drawing.Point(176, 136);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(336, 16);
			this.label13.TabIndex = 55;
			this.label13.Text = "Enter the following Serial Number in the appropriate field:";
			// 
			// label14
			// 
			this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label14.Location = new System.Drawing.Point(160, 104);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 16);
			this.label14.TabIndex = 54;
			this.label14.Text = "1.";
			// 
			// label30
			// 
			this.label30.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label30.Location = new System.Drawing.Point(176, 104);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(72, 16);
			this.label30.TabIndex = 53;
			this.label30.Text = "Visit website:";
			// 
			// label34
			// 
			this.label34.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label34.Location = new System.Drawing.Point(152, 56);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(320, 24);
			this.label34.TabIndex = 52;
			this.label34.Text = "Follow the steps below to activate on the Activation web site.";
			// 
			// label38
			// 
			this.label38.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label38.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label38.Location = new System.Drawing.Point(184, 16);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(280, 32);
			this.label38.TabIndex = 51;
			this.label38.Text = "Activate On Web Site";
			// 
			// TabActivationByEmail
			// 
			this.TabActivationByEmail.Controls.Add(this.label2);
			this.TabActivationByEmail.Controls.Add(this.textBoxAuthNumberEmailOriginal);
			this.TabActivationByEmail.Controls.Add(this.linkSupportEmail);
			this.TabActivationByEmail.Controls.Add(this.leftPanelByEmail);
			this.TabActivationByEmail.Controls.Add(this.textBoxAuthNumberEmail);
			this.TabActivationByEmail.Controls.Add(this.label39);
			this.TabActivationByEmail.Controls.Add(this.textBoxActivationCodeEmail);
			this.TabActivationByEmail.Controls.Add(this.textBoxProductKeyEmail);
			this.TabActivationByEmail.Controls.Add(this.label40);
			this.TabActivationByEmail.Controls.Add(this.label41);
			this.TabActivationByEmail.Controls.Add(this.label42);
			this.TabActivationByEmail.Controls.Add(this.label43);
			this.TabActivationByEmail.Controls.Add(this.label44);
			this.TabActivationByEmail.Controls.Add(this.label45);
			this.TabActivationByEmail.Controls.Add(this.label46);
			this.TabActivationByEmail.Controls.Add(this.label47);
			this.TabActivationByEmail.Location = new System.Drawing.Point(4, 25);
			this.TabActivationByEmail.Name = "ByEmail";
			this.TabActivationByEmail.Size = new System.Drawing.Size(544, 363);
			this.TabActivationByEmail.TabIndex = 6;
			this.TabActivationByEmail.Text = "ByEmail";
			// 
			// label2
			// 
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(176, 288);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(344, 16);
			this.label2.TabIndex = 76;
			this.label2.Text = "and enter the Activation Code contained in the email reply here:";
			// 
			// textBoxAuthNumberEmailOriginal
			// 
			this.textBoxAuthNumberEmailOriginal.Location = new System.Drawing.Point(176, 256);
			this.textBoxAuthNumberEmailOriginal.Name = "textBoxAuthNumberEmailOriginal";
			this.textBoxAuthNumberEmailOriginal.Size = new System.Drawing.Size(328, 21);
			this.textBoxAuthNumberEmailOriginal.TabIndex = 75;
			this.textBoxAuthNumberEmailOriginal.Text = "Authentication Number";
			this.textBoxAuthNumberEmailOriginal.TextChanged += new System.EventHandler(this.textBoxAuthNumberEmailOriginal_TextChanged);
			// 
			// linkSupportEmail
			// 
			this.linkSupportEmail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.linkSupportEmail.Location = new System.Drawing.Point(176, 96);
			this.linkSupportEmail.Name = "linkLabel1";
			this.linkSupportEmail.Size = new System.Drawing.Size(176, 16);
			this.linkSupportEmail.TabIndex = 74;
			this.linkSupportEmail.TabStop = true;
			this.linkSupportEmail.Text = "activate@activation.example";
			this.linkSupportEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupportEmail_LinkClicked);
			// 
			// leftPanelByEmail
			// 
			this.leftPanelByEmail.BackColor = System.Drawing.Color.White;
			this.leftPanelByEmail.Controls.Add(this.buttonActivateOnline2);
			this.leftPanelByEmail.Controls.Add(this.label49);
			this.leftPanelByEmail.Location = new System.Drawing.Point(2, 80);
			this.leftPanelByEmail.Name = "panel7";
			this.leftPanelByEmail.Size = new System.Drawing.Size(118, 304);
			this.leftPanelByEmail.TabIndex = 73;
			// 
			// buttonActivateOnline2
			// 
			this.buttonActivateOnline2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonActivateOnline2.Location = new System.Drawing.Point(8, 48);
			this.buttonActivateOnline2.Name = "button2";
			this.buttonActivateOnline2.Size = new System.Drawing.Size(96, 23);
			this.buttonActivateOnline2.TabIndex = 38;
			this.buttonActivateOnline2.Text = "Activate Online";
			this.buttonActivateOnline2.Click += new System.EventHandler(this.tabControl_Click);
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(3, 0);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(112, 48);
			this.label49.TabIndex = 39;
			this.label49.Text = "If you wish to activate online, press the button below.";
			// 
			// textBoxAuthNumberEmail
			// 
			this.textBoxAuthNumberEmail.Location = new System.Drawing.Point(176, 176);
			this.textBoxAuthNumberEmail.Name = "textBoxAuthNumberEmail";
			this.textBoxAuthNumberEmail.ReadOnly = true;
			this.textBoxAuthNumberEmail.Size = new System.Drawing.Size(328, 21);
			this.textBoxAuthNumberEmail.TabIndex = 71;
			this.textBoxAuthNumberEmail.TabStop = false;
			// 
			// label39
			// 
			this.label39.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label39.Location = new System.Drawing.Point(176, 160);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(360, 16);
			this.label39.TabIndex = 72;
			this.label39.Text = "Paste the following Authentication Number in the body of the email:";
			// 
			// textBoxActivationCodeEmail
			// 
			this.textBoxActivationCodeEmail.Location = new System.Drawing.Point(176, 312);
			this.textBoxActivationCodeEmail.Name = "textBoxActivationCodeEmail";
			this.textBoxActivationCodeEmail.Size = new System.Drawing.Size(328, 21);
			this.textBoxActivationCodeEmail.TabIndex = 76;
			this.textBoxActivationCodeEmail.Text = "Activation Code";
			this.textBoxActivationCodeEmail.TextChanged += new System.EventHandler(this.textBoxActivationCodeEmail_TextChanged);
			// 
			// textBoxProductKeyEmail
			// 
			this.textBoxProductKeyEmail.Location = new System.Drawing.Point(176, 136);
			this.textBoxProductKeyEmail.Name = "textBoxProductKeyEmail";
			this.textBoxProductKeyEmail.ReadOnly = true;
			this.textBoxProductKeyEmail.Size = new System.Drawing.Size(328, 21);
			this.textBoxProductKeyEmail.TabIndex = 62;
			this.textBoxProductKeyEmail.TabStop = false;
			// 
			// label40
			// 
			this.label40.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label40.Location = new System.Drawing.Point(160, 216);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(16, 16);
			this.label40.TabIndex = 70;
			this.label40.Text = "3.";
			// 
			// label41
			// 
			this.label41.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label41.Location = new System.Drawing.Point(176, 216);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(360, 32);
			this.label41.TabIndex = 69;
			this.label41.Text = "When you receive an email reply with Activation Code, enter the Authentication Nu" +
				"mber contained in the email reply here:";
			// 
			// label42
			// 
			this.label42.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label42.Location = new System.Drawing.Point(160, 120);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(16, 16);
			this.label42.TabIndex = 68;
			this.label42.Text = "2.";
			// 
			// label43
			// 
			this.label43.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label43.Location = new System.Drawing.Point(176, 120);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(304, 16);
			this.label43.TabIndex = 67;
			this.label43.Text = "Paste the following Serial Number in the body of the email:";
			// 
			// label44
			// 
			this.label44.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label44.Location = new System.Drawing.Point(160, 80);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(16, 16);
			this.label44.TabIndex = 66;
			this.label44.Text = "1.";
			// 
			// label45
			// 
			this.label45.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label45.Location = new System.Drawing.Point(176, 80);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(304, 16);
			this.label45.TabIndex = 65;
			this.label45.Text = "Address an email with Activate in the subject line to";
			// 
			// label46
			// 
			this.label46.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label46.Location = new System.Drawing.Point(160, 56);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(320, 24);
			this.label46.TabIndex = 64;
			this.label46.Text = "Follow the steps below to activate by email.";
			// 
			// label47
			// 
			this.label47.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label47.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label47.Location = new System.Drawing.Point(200, 16);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(280, 32);
			this.label47.TabIndex = 63;
			this.label47.Text = "Activate By Email";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(472, 400);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			// 
			// btnBack
			// 
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBack.Location = new System.Drawing.Point(312, 400);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 8;
			this.btnBack.Text = "< &Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNext.Location = new System.Drawing.Point(392, 400);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 9;
			this.btnNext.Text = "&Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// labelRightBottom
			// 
			this.labelRightBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelRightBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelRightBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelRightBottom.Location = new System.Drawing.Point(5, 385);
			this.labelRightBottom.Name = "labelBottom";
			this.labelRightBottom.Size = new System.Drawing.Size(539, 3);
			this.labelRightBottom.TabIndex = 11;
			// 
			// linkLabelSupportCenter
			// 
			this.linkLabelSupportCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.linkLabelSupportCenter.Location = new System.Drawing.Point(8, 408);
			this.linkLabelSupportCenter.Name = "linkLabelActivationHelp";
			this.linkLabelSupportCenter.Size = new System.Drawing.Size(152, 16);
			this.linkLabelSupportCenter.TabIndex = 12;
			this.linkLabelSupportCenter.TabStop = true;
			this.linkLabelSupportCenter.Text = "Activation Help";
			this.linkLabelSupportCenter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportCenter_LinkClicked);
			// 
			// labelLogo
			// 
			this.labelLogo.BackColor = System.Drawing.SystemColors.Window;
			this.labelLogo.Image = ((System.Drawing.Image)(resources.GetObject("labelLogo.Image")));
			this.labelLogo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.labelLogo.Location = new System.Drawing.Point(4, 32);
			this.labelLogo.Name = "labelLogo";
			this.labelLogo.Size = new System.Drawing.Size(120, 80);
			this.labelLogo.TabIndex = 16;
			// 
			// labelRightTop
			// 
			this.labelRightTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelRightTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelRightTop.Location = new System.Drawing.Point(5, 3);
			this.labelRightTop.Name = "labelTop";
			this.labelRightTop.Size = new System.Drawing.Size(120, 3);
			this.labelRightTop.TabIndex = 45;
			// 
			// labelRightLeft
			// 
			this.labelRightLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelRightLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelRightLeft.Location = new System.Drawing.Point(124, 3);
			this.labelRightLeft.Name = "labelRight";
			this.labelRightLeft.Size = new System.Drawing.Size(3, 384);
			this.labelRightLeft.TabIndex = 46;
			// 
			// labelLeftRight
			// 
			this.labelLeftRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelLeftRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelLeftRight.Location = new System.Drawing.Point(5, 4);
			this.labelLeftRight.Name = "labelLeft";
			this.labelLeftRight.Size = new System.Drawing.Size(3, 382);
			this.labelLeftRight.TabIndex = 47;
			// 
			// frmActivationMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(562, 432);
			this.ControlBox = false;
			this.Controls.Add(this.labelRightBottom);
			this.Controls.Add(this.labelLeftRight);
			this.Controls.Add(this.labelRightLeft);
			this.Controls.Add(this.labelRightTop);
			this.Controls.Add(this.labelLogo);
			this.Controls.Add(this.linkLabelSupportCenter);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmActivationMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~~ Activation Wizard";
			this.TopMost = true;
			this.Closed += new System.EventHandler(this.frmActivationMain_Closed);
			this.tabControl.ResumeLayout(false);
			this.TabWelcome.ResumeLayout(false);
			this.leftPanelWelcome.ResumeLayout(false);
			this.TabProductKey.ResumeLayout(false);
			this.TabProductKey.PerformLayout();
			this.leftPanelProductKey.ResumeLayout(false);
			this.TabNoConnection.ResumeLayout(false);
			this.leftPanelNoConnection.ResumeLayout(false);
			this.TabByPhone.ResumeLayout(false);
			this.TabByPhone.PerformLayout();
			this.leftPanelByPhone.ResumeLayout(false);
			this.TabAlreadyActivated.ResumeLayout(false);
			this.leftPanelAlready.ResumeLayout(false);
			this.TabActivationOnWeb.ResumeLayout(false);
			this.TabActivationOnWeb.PerformLayout();
			this.leftPanelActivateOnWeb.ResumeLayout(false);
			this.TabActivationByEmail.ResumeLayout(false);
			this.TabActivationByEmail.PerformLayout();
			this.leftPanelByEmail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			returnCode = 0;
			Text = Text + " (" + GetType().Assembly.FullName.Split(new char[] {'=', ','})[2] + ")";
			// Moves the tab control up 24 pixels and makes it 24 pixels taller, so the tab buttons
			// sit above the visible area. Pages then change only through the wizard's own buttons.
			tabControl.Height += 24;
			tabControl.Top = -24;
			labelLogo.Top = 2;

			// The activation-code boxes start with placeholder text, which ManageStepsToDo treats
			// the same as an empty box.
			textBoxActivationCode.Text = Branding.ActivationCodeText;
			textBoxActivationCodeWebSite.Text = Branding.ActivationCodeText;
			textBoxActivationCodeEmail.Text = Branding.ActivationCodeText;

			textBoxAuthNumberEmailOriginal.Text = Branding.AuthenticationNumberText;
			linkSupportEmail.Text = Branding.SupportEmail;
			linkWebActivation.Text = Branding.ActivationPageUrl.Replace("https://", "");

			// With no copies remaining, the trial option and its text are disabled on steps 0, 2
			// and 4, so those pages can only lead on to activation.
			if (numberOfCopiesRemaining <= 0)
			{
				radioTry.Enabled = false;
				labelTrialText.Enabled = false;
				radioTry1.Enabled = false;
				labelTrial.Enabled = false;
				radioTry2.Enabled = false;
				labelTrial2.Enabled = false;
				radioTry.Text = Branding.TrialExpiredText;
				labelTrialText.Text = Branding.TrialExpiryNotice;
			}
			else
			{
				// The singular format is used only for exactly 1. For example, 5 selects the
				// plural format and inserts "5".
				radioTry.Text = String.Format((1 == numberOfCopiesRemaining) ? Branding.TrialDayRemainingFormat
				                                                             : Branding.TrialDaysRemainingFormat, numberOfCopiesRemaining.ToString());
			}

			currentStep = 0;

			labelProductKey.Visible = true;
			// Captures the trial state left by the constructor, so the step-0 case in ShowStep
			// keeps it.
			openTrialNowChecked = radioTry.Checked;
			ShowStep();
		}

		/// <summary>
		/// Splits the key into groups of four joined by dashes, with a shorter last group when
		/// needed. For example, "ABCDEFGHIJ" gives "ABCD-EFGH-IJ", and an empty string gives an
		/// empty string. Callers pass only non-null values.
		/// </summary>
		private string FormatSerialNumber(string pProductKey)
		{
			string formatedProductKey = "";

			// loop by 4 and add a dash between
			// format the product key 0000-0000-0000-0000
			for(int i = 0; i < pProductKey.Length; i = i + 4)
			{
				// For string end with any non groups
				int lSubLength = pProductKey.Length - i;
				if (lSubLength >= 4)
					lSubLength = 4;

				formatedProductKey += (i > 0 ? "-" : "") + pProductKey.Substring(i, lSubLength);
			}
			return formatedProductKey;
		}

		private void ShowStep()
		{
			// A call made while another ShowStep is running is ignored.
			if (stopEvents)
				return;
			stopEvents = true;
			switch (currentStep)
			{
				case 0:
					// Step 0 restores the remembered trial choice only while trial is allowed.
					// When radioTry is disabled, the activate option is chosen even if trial was
					// remembered.
					bool openTrialNow = radioTry.Enabled && (openTrialNowChecked || radioTry.Checked);
					radioTry.Checked = openTrialNow;
					radioActivate.Checked = !openTrialNow;
					break;
				// Steps 2 and 4 reset to their activation option every time they are shown.
				case 2:
					radioTry1.Checked = false;
					radioActivateByPhone.Checked = true;
					break;
				case 3:
					// Steps 3, 5 and 6 fetch a fresh authorization number on each visit. The box
					// shows it grouped, but authNumber keeps the raw form that is later sent to
					// CheckAuthorization. A null number leaves the box empty.
					if (null != activationService)
					{
						authNumber = activationService.GetAuthorizationNumber();
						textBoxAuthNumber.Text = "";
						if (null != authNumber)
						{
							stopEvents = true;
							textBoxAuthNumber.Text = FormatSerialNumber(authNumber);
							// Handlers are active again for the rest of this case. The product key
							// box's TextChanged runs textBoxAuthNumber_TextChanged, which returns
							// because that box is read-only.
							stopEvents = false;
						}
						textBoxProductKey1.Text = productKey;
					}
					break;
				case 4:
					radioTry2.Checked = false;
					radioActivateDifferent.Checked = true;
					break;
				case 5:
					if (null != activationService)
					{
						authNumber = activationService.GetAuthorizationNumber();
						textBoxAuthNumberWebSite.Text = "";
						if (null != authNumber)
						{
							stopEvents = true;
							textBoxAuthNumberWebSite.Text = FormatSerialNumber(authNumber);
							stopEvents = false;
						}
						textBoxProductKeyWebSite.Text = productKey;
					}
					break;
				case 6:
					if (null != activationService)
					{
						authNumber = activationService.GetAuthorizationNumber();
						textBoxAuthNumberEmail.Text = "";
						if (null != authNumber)
						{
							stopEvents = true;
							textBoxAuthNumberEmail.Text = FormatSerialNumber(authNumber);
							stopEvents = false;
						}
						textBoxProductKeyEmail.Text = productKey;
					}
					break;
			}
			// The tab is selected only after its fields are filled. stopEvents is then cleared
			// before ManageStepsToDo, whose own guard would otherwise skip it.
			tabControl.SelectedIndex = currentStep;
			stopEvents = false;
			ManageStepsToDo();
		}
		
		private void ManageStepsToDo()
		{
			// Returns while ShowStep is mid-update. ShowStep calls this method itself once it has
			// finished.
			if(stopEvents == true) return;

			nextStep = -1;
			previousStep = -1;
			StepHasChoice = false;
			StepIsProductKeyValid = false;
			StepHasEmailAuthNumber = false;
			StepHasRadioButtonsChoice = false;
			switch(currentStep)
			{				
				case 0: // Starting page ... Open trial now or Activate Now ?
					previousStep = -1;
					// Choosing activate sends Next straight to page 1. Choosing trial sets the
					// flag that makes Next close the dialog.
					if (radioActivate.Checked)
						nextStep = 1;
					else
						StepHasRadioButtonsChoice = true;
					break;

				case 1: // Activation page ... serial number and activation method
					previousStep = 0;
					// Any non-blank key enables Next. The key is checked only when Next is
					// pressed, by CheckAuthorization in TryOnline or by the automatic route.
					string key = ProductKey();
					if (key != null && key.Length != 0)
						StepHasChoice = true;
					break;

				case 2: // Could not get on the web ... try later ? or by phone ?
					previousStep = 1;
					if (radioActivateByPhone.Checked)
						nextStep = 3;
					else
						StepHasRadioButtonsChoice = true;
					break;

				case 3: // Phone activation
					previousStep = 1;
					string phoneCode = textBoxActivationCode.Text.Trim();
					// A code counts only if it is non-blank and differs from the placeholder. An
					// untouched box still holding Branding.ActivationCodeText keeps Next disabled.
					if (phoneCode != null && phoneCode.Length != 0 && phoneCode != Branding.ActivationCodeText)
					{
						StepHasChoice = true;
						StepIsProductKeyValid = true;
					}
					break;
					
				case 4: // Serial number already activated too many times
					previousStep = 1;
					if(radioActivateDifferent.Checked)
						nextStep = 1;
					else
						StepHasRadioButtonsChoice = true;
					break;

				case 5: // Web site activation
					previousStep = 1;
					string webCode = textBoxActivationCodeWebSite.Text.Trim();
					if (webCode != null && webCode.Length != 0 && webCode != Branding.ActivationCodeText)
					{
						StepHasChoice = true;
						StepIsProductKeyValid = true;
					}
					break;

				case 6: // Email activation
					previousStep = 1;
					string emailCode = textBoxActivationCodeEmail.Text.Trim();
					string emailAuth = textBoxAuthNumberEmailOriginal.Text.Trim();
					// The email page needs both a real activation code and the authentication
					// number from the reply. StepHasEmailAuthNumber makes btnNext_Click send
					// emailAuthNumber instead of authNumber.
					if (emailCode != null && emailCode.Length != 0 && emailCode != Branding.ActivationCodeText &&
						emailAuth != null && emailAuth.Length != 0 && emailAuth != Branding.AuthenticationNumberText)
					{
						StepHasChoice = true;
						StepIsProductKeyValid = true;
						StepHasEmailAuthNumber = true;
					}
					break;
			}			

			// Here 0 is only a marker that enables Next. On every path where a choice flag is set,
			// btnNext_Click either closes the dialog or sets nextStep before using it.
			if(StepHasChoice == true || StepHasRadioButtonsChoice == true)
				nextStep = 0;

			// the next button is Enabled only if a validation has been made
			btnNext.Enabled = (nextStep != -1);

			// the back button is enabled if there is a previous step
			btnBack.Enabled = (previousStep != -1);
		}

		private void radioActivation_CheckedChanged(Object sender, EventArgs e)
		{
			// Recording the choice here keeps it across Back and Next and makes it available for
			// the registry write on close.
			openTrialNowChecked = radioTry.Checked;
			ManageStepsToDo();
		}

		private void textBoxAuthNumber_TextChanged(object sender, EventArgs e)
		{
			// In the code shown, textBoxAuthNumber is read-only from InitializeComponent onward,
			// so this handler returns and authNumber keeps the value fetched from the service.
			if (stopEvents || textBoxAuthNumber.ReadOnly)
				return;

			authNumber = textBoxAuthNumber.Text;
		}

		private void textBoxActivationCode_TextChanged(object sender, EventArgs e)
		{
			// The phone, web and email code boxes all write to this one field, so the box changed
			// last supplies the code that Next sends.
			activationCode = textBoxActivationCode.Text;
			ManageStepsToDo();
		}

		private void textBoxActivationCodeWebSite_TextChanged(object sender, EventArgs e)
		{
			activationCode = textBoxActivationCodeWebSite.Text;
			ManageStepsToDo();
		}

		private void textBoxActivationCodeEmail_TextChanged(object sender, EventArgs e)
		{
			activationCode = textBoxActivationCodeEmail.Text;
			ManageStepsToDo();
		}

		private void textBoxAuthNumberEmailOriginal_TextChanged(object sender, EventArgs e)
		{
			// Dashes are removed, so "ABCD-EFGH" becomes "ABCDEFGH", the same ungrouped form in
			// which authNumber is sent.
			emailAuthNumber = textBoxAuthNumberEmailOriginal.Text.Replace("-", string.Empty).Trim();
			ManageStepsToDo();
		}

		private void check_RadioChanged(Object sender, EventArgs e)
		{
			ManageStepsToDo();
		}

		private void radioAlreadyActivated_CheckedChanged(Object sender, EventArgs e)
		{
			ManageStepsToDo();
		}

		private void btnBack_Click(Object sender, EventArgs e)
		{
			// Back is disabled when previousStep is -1, but the click is still ignored in that
			// case.
			if (previousStep == -1)
				return;

			currentStep = previousStep;
			ShowStep();
		}

		/// <summary>
		/// Used for every method other than automatic. An empty auth number and empty code make
		/// CheckAuthorization a key check only. A result of -1 shows an error and returns to page
		/// 1; otherwise the selected method picks page 3, 5 or 6. If none of the three is selected,
		/// page 1 is shown again.
		/// </summary>
		private void TryOnline()
		{
			if (-1 == activationService.CheckAuthorization(productKey, "", ""))
			{
				MessageBox.Show(this, Branding.InvalidSerialManualMessage, Branding.ProductTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				currentStep = 1;
			}
			else if (radioOptPhone.Checked)
			{
				currentStep = 3;
			}
			else if (radioOptWebsite.Checked)
			{
				currentStep = 5; 
			}
			else if (radioOptEmail.Checked)
			{
				currentStep = 6; 
			}
			ShowStep();
		}

		private void linkSupportEmail_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs ev)
		{
			// Builds a mailto URI in which each %0D%0A is a CR LF line break. The key and auth
			// number are escaped with Uri.EscapeDataString, and the auth number is added only
			// after a page has fetched one. The ~~ token goes through ApplyProductNameInPlace
			// before the URI is opened.
			string cmd = Branding.SupportMailtoLink + "?subject=Activate - ~~&body=%0D%0A%0D%0A";
			if (productKey != null && productKey.Length > 0)
				cmd += "Serial Number:%0D%0A    " + Uri.EscapeDataString(productKey) + "%0D%0A%0D%0A";
			if (authNumber != null && authNumber.Length > 0)
				cmd += "Authentication Number:%0D%0A    " + Uri.EscapeDataString(authNumber) + "%0D%0A%0D%0A";
			Branding.ApplyProductNameInPlace(ref cmd);
			ShellExecute(IntPtr.Zero, "open", cmd, null, null, 1);
		}

		private void linkWeb_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs ev)
		{
			ShellExecute(IntPtr.Zero, "open", Branding.ActivationPageUrl, null, null, 1);
		}

		private void btnNext_Click(object sender, EventArgs ev)
		{
			// Resetting to 0 means a -1 from an earlier limit result does not outlast the next
			// press of Next.
			returnCode = 0;
			// The radio-choice pages close on Next, leaving ReturnCode at 0.
			if (StepHasRadioButtonsChoice)
			{
				Close();
				return;
			}
			if (StepHasChoice)
			{
				if (null == activationService)
				{
					Close();
					return;
				}
				if (StepIsProductKeyValid)
				{
					// On the code pages, a result of 1 reports success and closes with ReturnCode
					// 1. A result of -1 goes back to page 1. Any other value shows the
					// configuration error and leaves the page unchanged, because nextStep is -1.
					int authorization = activationService.CheckAuthorization(productKey, 
																		     (StepHasEmailAuthNumber ? emailAuthNumber : authNumber), 
																		     activationCode);
					if (1 == authorization)
					{
						ShowActivationSuccess();
						returnCode = 1;
						Close();
						return;
					}
					else if (-1 == authorization)
					{
						MessageBox.Show(this,
										Branding.InvalidActivationCodeMessage,
										Branding.ProductTitle,
										MessageBoxButtons.OK, MessageBoxIcon.Error);
						nextStep = 1;
						returnCode = 0;
					}
					else
					{
						MessageBox.Show(this,
										Branding.WrongConfiguration,
										Branding.ProductTitle,
										MessageBoxButtons.OK, MessageBoxIcon.Error);
						nextStep = -1;
						returnCode = 0;
					}
				}
				else
				{
					// Manual methods leave through TryOnline, which chooses and shows the page
					// itself.
					if (false == radioOptAuto.Checked)
					{
						TryOnline();
						return;
					}
					Cursor.Current = Cursors.WaitCursor;

					uint status;
					try
					{
						status = activationService.GetResponseStatus(productKey);
					}
					catch
					{
						// A failure in GetResponseStatus becomes status 6. MapActivationResult
						// maps 6 to BaseServerError, so the user sees the retry message with code
						// "6".
						status = 6;
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}
					// Both success results close with ReturnCode 1. The limit result moves to page
					// 4 with ReturnCode -1, and no connection moves to page 2. Every other outcome
					// shows a message and stays on the current page.
					switch(MapActivationResult(status))
					{
						case ActivationResult.ActivationSuccess:
						case ActivationResult.TrialSuccess:
							ShowActivationSuccess();
							returnCode = 1;
							Close();
							return;
						case ActivationResult.ActivationLimitReached:
							nextStep	= 4;
							returnCode	= -1;
							break;
						case ActivationResult.NoConnection:
							nextStep	= 2;
							returnCode	= 0;
							break;
						case ActivationResult.BaseServerError:
							nextStep	= currentStep;
							MessageBox.Show(this, 
								String.Format(Branding.ServerRetryFormat, status.ToString("X")),
								Branding.ProductTitle,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							returnCode	= 0;
							break;
						case ActivationResult.NoSerialNumberMatch:
							nextStep	= currentStep;
							MessageBox.Show(this,
								Branding.InvalidActivationCodeMessage,
								Branding.ProductTitle,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							returnCode	= 0;
							break;
						// HackOrResponseMissing, MissingMethod and BadAuthNumber land here. For
						// example, 0x88000004 shows the general error with the code "88000004".
						default:
							nextStep	= currentStep;
							MessageBox.Show(this, 
								String.Format(Branding.ActivationErrorFormat, status.ToString("X")),
								Branding.ProductTitle,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							returnCode	= 0;
							break;
					}
				}
			}
			// Here -1 means stay on the current page without calling ShowStep.
			if (nextStep == -1)
			{
				return;
			}
			currentStep = nextStep;
			ShowStep();
		}

		/// <summary>
		/// Maps the listed statuses to fixed outcomes. Any other value with the high bit set is
		/// BaseServerError, and anything else is ActivationSuccess. For example, 0x80000001 gives
		/// BaseServerError, while 0 or 3 gives ActivationSuccess.
		/// </summary>
		internal static ActivationResult MapActivationResult(uint status)
		{
			switch (status)
			{
				case 1:
					return ActivationResult.ActivationSuccess;
				case 2:
					return ActivationResult.TrialSuccess;
				case 6:
					return ActivationResult.BaseServerError;
				case 0x80000002:
				case 0x80000003:
				case 0x80000004:
				case 0x80000005:
				case 0x80000006:
				case 0x80000007:
					return ActivationResult.NoConnection;
				case 0x8000000A:
				case 0x8000000B:
				case 0x88000000:
					return ActivationResult.BaseServerError;
				case 0x88000001:
				case 0x88000002:
				case 0x88000003:
					return ActivationResult.NoSerialNumberMatch;
				case 0x88000004:
				case 0x88000007:
					return ActivationResult.HackOrResponseMissing;
				case 0x88000005:
				case 0x88000006:
					return ActivationResult.MissingMethod;
				case 0x88800002:
				case 0x88800003:
					return ActivationResult.BadAuthNumber;
				case 0x88800004:
					return ActivationResult.ActivationLimitReached;
			}
			if ((status & 0x80000000) != 0)
				return ActivationResult.BaseServerError;
			return ActivationResult.ActivationSuccess;
		}

		private void frmActivationMain_Closed(object sender, EventArgs e)
		{
			try
			{
				// Runs on every close, including Cancel and after success. The key is opened
				// writable under LocalMachine, and a missing key means nothing is written.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(activationService.GetRegistryKeyPath(), true);
				if (rk != null) 
				{ 
					if (openTrialNowChecked) 
					{
						rk.SetValue(Branding.TrialName, "1");
					}
					else
					{
						// Passing false makes the delete a no-op when the value is absent.
						rk.DeleteValue(Branding.TrialName, false);
					}
				}
			}
			catch
			{
			}
		}

		private void ShowActivationSuccess()
		{
			// Shows the success form modally over this form, then disposes it once it is closed.
			frmActivationSuccess frmSuccess = new frmActivationSuccess();
			frmSuccess.ShowDialog(this);
			frmSuccess.Dispose();
		}

		#region Key Events
		private void textBoxPK_KeyPress(Object sender, KeyPressEventArgs ev)
		{
			// A key is valid if and only if it is:
			// - a digit 0 - 9
			// - uppercase or lowercase letters
			// - a dash
			// - backspace
			// - tab
			// - ctrl-v
			// - ctrl-c
			// - ctrl-x
			if (false == Char.IsLetterOrDigit(ev.KeyChar) && 
				ev.KeyChar != '\b' &&
				ev.KeyChar != '-' &&  
				ev.KeyChar != '\t' && 
				ev.KeyChar != 22 &&
				ev.KeyChar != 3 &&
				ev.KeyChar != 24)
			{
				// Marking the key handled drops the character. Letters that pass this filter are
				// upper-cased by the box's CharacterCasing setting.
				ev.Handled = true;
				return;
			}
		}

		private void textBoxPK_TextChanged(Object sender, EventArgs ev)
		{
			// Keeps productKey equal to the trimmed box text, so Next and TheProductKey use the
			// current key.
			productKey = ProductKey();
			ManageStepsToDo();
		}

		private string ProductKey()
		{
			return textBoxPK.Text.Trim();
		}
		#endregion Key Events

		#region Control Events
		private void linkLabelSupportCenter_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs linkClickedEventArgs)
		{
			ShellExecute(IntPtr.Zero, "open", Branding.WebFilesUrl, null, null, 1);
		}

		/// <summary>
		/// Handles all three Buy Online buttons.
		/// </summary>
		private void btnBuyOnline_Click(object sender, EventArgs ev)
		{
			ShellExecute(IntPtr.Zero, "open", Branding.StudioEnterpriseUrl, null, null, 1);
		}

		/// <summary>
		/// Also handles the three Activate Online buttons, so each of them returns to page 1.
		/// </summary>
		private void tabControl_Click(object sender, EventArgs e)
		{
			currentStep = 1;
			ShowStep();
		}
		#endregion Control Events
	}
}
