/*
 * Supplies the product-branded texts, addresses and registry value names used by the licensing
 * dialogs. Each text passes through ReplaceProductName when the type is initialized, which turns
 * every "~~" into productName. Static initializers run in declaration order, so productName and
 * the mark must stay declared above the texts. The type is initialized before the first access to
 * any of its static fields, and that includes the write in SetProductName, so the texts are built
 * with the default name. ReplaceProductTokenInControls and ApplyProductNameInPlace use whatever
 * name is current at the time of the call.
 */
namespace BrateVel
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for Branding.
	/// </summary>
	internal class Branding
	{
		#region Product name replacement
		// Change this is product name is needed at run time
		private static string productName = "VelteNor Product";		

		// Product name patterns
		private static string REPLACE_PRODUCT_NAME_MARK = "~~";

		/// <summary>
		/// String.Replace substitutes every occurrence; with the name "X", "Try ~~ (trial period
		/// expired)" becomes "Try X (trial period expired)". text must not be null.
		/// </summary>
		static string ReplaceProductName( string text )
		{
			return text.Replace( REPLACE_PRODUCT_NAME_MARK, productName );
		}

		/// <summary>
		/// Replace product name patterns in resource strings 
		/// with actual product name
		/// </summary>
		private static string ResString( string text )
		{
			return ReplaceProductName( text ); 
		}

		internal static void SetProductName( string pName )
		{
			// Null or empty names are ignored, so the previous name stays. A new name reaches only
			// replacements made after this call.
			if ( pName != null && pName.Length > 0 )
				productName = pName;
		}

		/// <summary>
		/// Uses the name current at call time, unlike the static texts below, which were built at
		/// type initialization.
		/// </summary>
		internal static void ApplyProductNameInPlace( ref string s )
		{
			s = ReplaceProductName( s );
		}

		/// <summary>
		/// Replace product name patterns in form's control strings 
		/// with actual product name
		/// </summary>
		internal static void ReplaceProductTokenInControls( Control con )
		{
			// Only each control's Text is rewritten, and only when it contains the mark. Children
			// are visited recursively, so tokens anywhere in the form tree are replaced. con must
			// not be null.
			if (con.Text.Contains(REPLACE_PRODUCT_NAME_MARK))
				con.Text = con.Text.Replace( REPLACE_PRODUCT_NAME_MARK, productName ); 

			// Localize componenets recursively
			foreach( Control c in con.Controls )
				ReplaceProductTokenInControls( c );
		}
		#endregion
		
		// resources
		public static string ActivationCodeText = ResString("Activation Code");
		public static string AuthenticationNumberText = ResString("Authentication Number");
		/// <summary>
		/// string.Format fills {0} with the number of days; choosing between this text and the
		/// singular one is left to the caller.
		/// </summary>
		public static string TrialDaysRemainingFormat = ResString("Try ~~ ({0} days remaining)");
		public static string TrialDayRemainingFormat = ResString("Try ~~ ({0} day remaining)");
		public static string TrialExpiredText = ResString("Try ~~ (trial period expired)");
		public static string TrialUnavailableText = ResString("Try ~~ (trial unavailable, license was deactivated)");
		public static string TrialExpiryNotice = ResString("When your 30-days trial expires, you will need to enter a serial number to continue using it.");

		/// <summary>
		/// This is just the token, so ProductTitle equals the product name in force at
		/// initialization. The dialogs use it as the message box caption.
		/// </summary>
		public static string ProductTitle = ResString("~~");

		public static string ActivatedMessage = ResString("Your ~~ license is now activated.");
		public static string DeactivatedMessage = ResString("~~ copy successfully deactivated.");
		public static string AlreadyActivatedMessage = ResString("This serial number is already activated.");
		public static string AlreadyDeactivatedMessage = ResString("This serial number is already deactivated.");
		
		public static string ActivationErrorFormat = ResString("Error in activation. Error code: {0}");
		/// <summary>
		/// {0} receives an error code; frmDeactivate passes it as uppercase hex, so 255 becomes
		/// "FF".
		/// </summary>
		public static string DeactivationErrorFormat = ResString("Error in deactivation. Error code: {0}");
		public static string ServerRetryFormat = ResString("Server is not responding. Try again later.\r\nError code: {0}" );
		public static string ServerNotRespondingFormat = ResString( "Server is not responding.\r\nError code: {0}" );
		public static string InvalidSerialMessage = ResString("Invalid serial number.");
		public static string InvalidActivationCodeMessage = ResString("Invalid activation code.");
		public static string WrongConfiguration = ResString("The activation code could not be checked.");
		public static string ConfirmDeactivateMessage = ResString("Are you sure you want to deactivate ~~ on this computer?");

		public static string NoInternetMessage = ResString("No Internet connection detected.");
		
		public static string InvalidSerialManualMessage = ResString("Invalid serial number. Please enter your serial number before choosing manual activation.");

		public static string TrialOfferMessage = ResString("If you do not have a serial number, you can try ~~ for 30 days. When your free 30-day trial period expires, you will need to enter a serial number to continue using it.");
		public static string PhoneDeactivateQuestion = ResString("You can try again later or you can deactivate over the phone.\r\nIf you choose to deactivate over the phone, ~~ will be deactivated now (will not run after that) and you can call Customer Service later to obtain the right to use the serial number on another machine.\r\n\r\nDo you want to deactivate over the phone?");
		public static string PhoneDeactivateConfirm = ResString("You chose to deactivate over the phone.\r\n~~ will be deactivated now (will not run after that) and you can call Customer Service later to obtain the right to use the serial number on another machine.\r\n\r\nAre you sure you want to proceed?");
		public static string PhoneDeactivateInstructions = ResString("~~ will now be deactivated (it will not run after that) and a text file \"Deactivating ~~ Serial Number\" will be saved on your Desktop containing the authorization number that Customer Service will need to give you the right to use the serial number on another machine.\r\nMake sure you save and keep that text file.");
		/// <summary>
		/// {0} takes the serial number and {1} the authentication number.
		/// </summary>
		public static string PhoneDeactivateDetails = ResString("To deactivate a ~~ serial number over the phone,\r\nñall Customer Service at 555.010.0100 (U.S and Canada) or 555.010.0101 (International) 9:00 a.m. to 5:00 p.m. EST Monday through Friday\r\nand read the following serial number and authentication number to the Customer Service representative:\r\n\r\nSerial Number:{0}\r\nAuthentication Number:{1}");
		public static string SupportEmail = "activate@licensing.example";
		public static string VerificationBaseUrl = "https://verify.licensing.example/";
		/// <summary>
		/// Built from VerificationBaseUrl at initialization, and that base ends in a slash.
		/// Reassigning the base later does not change these two.
		/// </summary>
		public static string WebFilesUrl = VerificationBaseUrl + "webfiles";
		public static string ActivationPageUrl = VerificationBaseUrl + "webfiles/activate.aspx";
		public static string StudioEnterpriseUrl = "http://www.licensing.example/studioenterprise";
		public static string RegisterUrl = "http://www.licensing.example/register";
		/// <summary>
		/// Built once from SupportEmail, which is already set because it is declared above.
		/// </summary>
		public static string SupportMailtoLink = "mailto:" + SupportEmail;
		/// <summary>
		/// frmDeactivate saves a page under this name on the Desktop, and FileMode.Create there
		/// overwrites an existing file of the same name.
		/// </summary>
		public static string DeactivationFileName = ReplaceProductName("Completing ~~ Deactivation.htm");
		/// <summary>
		/// frmDeactivate writes these value names under the current user's registry path to keep
		/// the serial and authorization numbers after offline deactivation.
		/// </summary>
		public static string SerialNumberValueName = "DeactivateSerialNumber";
		public static string AuthenticationValueName = "DeactivateAuthenticationNumber";
		public static string SerialNumberKey = "serialnumber";
		public static string LicenseKeyName = "LicenseKey";
		public static string TrialName = "Trial";
		public static string EndUserInfo = string.Empty;
		
		/// <summary>
		/// Read from the resource named DeactivationHTML. frmDeactivate replaces its {SerialNumber}
		/// and {AuthorizationNumber} placeholders before saving it.
		/// </summary>
		public static readonly string DeactivationHtml = ReplaceProductName(ResourceStrings.GetString("DeactivationHTML"));
	}
}
