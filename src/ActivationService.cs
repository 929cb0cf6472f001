using Microsoft.Win32;

namespace BrateVel
{
	/// <summary>
	/// The serial service: joins the forms to LicenseValidator, which holds the current key, and
	/// to NativeActivation. Every answer about a key comes from the validator and the library.
	/// </summary>
	internal class ActivationService
	{
		// the product's serial starts with this prefix and this code
		private const string PRODUCT_PREFIX = "VN";
		private const string PRODUCT_CODE = "SDN";

		// the service's key under HKLM (setup's values, LaunchTrial) and HKCU (deactivation numbers)
		private const string REGISTRY_PATH = @"Software\VelteNor\Licensing";

		private LicenseValidator _validator;

		// sets the current key; false when the library cannot be loaded or the key's form is wrong
		private bool SetProductKey(string serial)
		{
			if (_validator == null)
				_validator = new LicenseValidator(serial, PRODUCT_PREFIX, PRODUCT_CODE);
			else
				_validator.SetProductKey(serial, PRODUCT_PREFIX, PRODUCT_CODE);
			return _validator.ErrorCode != uint.MaxValue;
		}

		public int CValidateSerialNumber(string serial, string reserved1, string reserved2)
		{
			return this.SetProductKey(serial) ? 0 : 1;
		}

		public int Activate(string serial, string reserved1, string reserved2)
		{
			return this.SetProductKey(serial) ? 0 : -1;
		}

		public uint GetResponseStatus(string productKey)
		{
			if (this.SetProductKey(productKey))
				_validator.Activate();
			return _validator.ErrorCode;
		}

		public int CheckAuthorization(string productKey, string authNumber, string activationCode)
		{
			if (!this.SetProductKey(productKey))
				return -1;
			if (activationCode == null || activationCode.Length == 0)
				return 0;
			return _validator.Verify(authNumber, activationCode) ? 1 : -1;
		}

		public string GetAuthorizationNumber()
		{
			string authNumber;
			if (NativeActivation.ExtractAndLoad() && NativeActivation.GetDefaultAuthenticationNumber(out authNumber))
				return authNumber;
			return null;
		}

		public uint RemoveLicense(string serial)
		{
			if (this.SetProductKey(serial))
				_validator.ActivateWithoutResponse();
			return _validator.ErrorCode;
		}

		public string GetActivationCode()
		{
			return _validator == null ? null : _validator.GetActivationCode();
		}

		public string GetRegistryKeyPath()
		{
			return REGISTRY_PATH;
		}

		public string GetRegistryPath()
		{
			return REGISTRY_PATH;
		}

		// a value that setup stored under the service's key, null when there is none
		private static string GetSetupValue(string name)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_PATH))
			{
				return key == null ? null : key.GetValue(name) as string;
			}
		}

		public string CForSerialNumber()
		{
			return GetSetupValue(Branding.SerialNumberKey);
		}

		public string GetLicensePath(string serial)
		{
			return GetSetupValue(Branding.LicenseKeyName);
		}

		/// <summary>
		/// The service keeps no product name of its own, so Branding keeps its default.
		/// </summary>
		public string GetProductName(string key)
		{
			return null;
		}

		public void CDispose()
		{
			NativeActivation.Unload();
		}
	}
}
