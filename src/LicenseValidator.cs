/*
 * Wraps one product key and runs the native activation calls against it. The key loses its dashes
 * and must be 24 chars with the given prefix and code at its start. The prefix and chars 15 to 17
 * are read as base 36 to give the mask and product code used by every native call. Activate,
 * ActivateWithoutResponse, Deactivate and Verify store the native result in _errorCode, whose high
 * bit marks failure.
 */
using System;

namespace BrateVel
{
    internal class LicenseValidator
	{
		// custom data passed to the activation library
		private const string ACTIVATION_KEY = "YOUR_ACTIVATION_KEY";

		// error code set when no authentication number could be retrieved
		private const uint ERROR_NO_AUTH_NUMBER = 0x88000007;

		// high bit of the code marks an error
		private const uint ERROR_FLAG = 0x80000000;

		/// <summary>
		/// Set to uint.MaxValue when loading or parsing fails in the constructor or SetProductKey;
		/// its high bit is set, so IsError reports it.
		/// </summary>
		private uint _errorCode;
		private ushort _mask;
		private ushort _productCode;
		private string _productKey;
		private string _plainKey;
		private string _authNumber;
		private string _activationCode;
		private string _endUserInfo = Branding.EndUserInfo;

		// stores the key and checks its length, prefix and code
		private bool ParseKey(string productKey, string prefix, string code)
		{
			_productKey = productKey;
			_plainKey = productKey.Replace("-", "");
			// Chars 0-1 must equal prefix and chars 2-4 must equal code, counted after the dashes
			// are removed.
			bool ok = _plainKey.Length == 24 && prefix == _plainKey.Substring(0, 2) && code == _plainKey.Substring(2, 3);
			return ok;
		}

		public LicenseValidator(string productKey, string prefix, string code)
		{
			if (!NativeActivation.ExtractAndLoad() || !this.ParseKey(productKey, prefix, code))
			{
				_errorCode = uint.MaxValue;
				return;
			}
			_mask = this.DecodeBase36(prefix);
			_productCode = this.DecodeBase36(_plainKey.Substring(15, 3));
		}

		public void SetProductKey(string productKey, string prefix, string code)
		{
			// Passing the same key again leaves every field, including the current error code, as
			// it is.
			if (productKey != _productKey)
			{
				if (!NativeActivation.ExtractAndLoad() || !this.ParseKey(productKey, prefix, code))
				{
					_errorCode = uint.MaxValue;
					return;
				}
				_mask = this.DecodeBase36(prefix);
				_productCode = this.DecodeBase36(_plainKey.Substring(15, 3));
				// a new key starts without an error, as one given to the constructor does
				_errorCode = 0;
			}
		}

		// reads digits and letters as a base 36 number, stops at any other char
		private ushort DecodeBase36(string text)
		{
			ushort value = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				// Scaling happens before the char is tested, so a stopping char still multiplies:
				// "1A" gives 46 but "1-" gives 36. Results past 65535 wrap, as ushort arithmetic
				// is unchecked by default.
				value *= 36;
				if (ch >= '0' && ch <= '9')
				{
					value += (ushort)(ch - '0');
				}
				else if (ch >= 'A' && ch <= 'Z')
				{
					value += (ushort)(ch - 'A' + 10);
				}
				else
				{
					if (ch < 'a' || ch > 'z')
					{
						break;
					}
					value += (ushort)(ch - 'a' + 10);
				}
			}
			return value;
		}

		private bool IsError
		{
			get { return (_errorCode & ERROR_FLAG) != 0; }
		}

		public uint ErrorCode
		{
			get { return _errorCode; }
		}

		public bool FetchAuthenticationNumber(out string authNumber)
		{
			uint length = 53;
			uint baseCode = 0;
			return NativeActivation.GetAuthenticationNumber(length, baseCode, out authNumber);
		}

		public bool Activate()
		{
			// The key is checked first; a failure here ends the call before any authentication
			// number is fetched.
			_errorCode = NativeActivation.ValidateProductKey(_productKey, _productCode, _mask);
			if (this.IsError)
			{
				return false;
			}
			string authNumber = null;
			if (!this.FetchAuthenticationNumber(out authNumber))
			{
				_errorCode = ERROR_NO_AUTH_NUMBER;
				return false;
			}
			string licenseInfo = null;
			_errorCode = NativeActivation.ActivateLicense(_productCode, _mask, _productKey, authNumber, ACTIVATION_KEY, out licenseInfo, _endUserInfo, 4);
			// Only a non-error result with non-empty license info updates the stored
			// authentication number and activation code, so earlier values survive a failed
			// attempt.
			if (!this.IsError && licenseInfo != null && licenseInfo.Length > 0)
			{
				_authNumber = authNumber;
				_activationCode = licenseInfo;
			}
			return !this.IsError;
		}

		public bool ActivateWithoutResponse()
		{
			_errorCode = NativeActivation.ValidateProductKey(_productKey, _productCode, _mask);
			if (this.IsError)
			{
				return false;
			}
			string authNumber = null;
			if (!this.FetchAuthenticationNumber(out authNumber))
			{
				_errorCode = ERROR_NO_AUTH_NUMBER;
				return false;
			}
			// Same check and fetch as Activate, but this calls the native deactivation and keeps
			// no returned data.
			_errorCode = NativeActivation.DeactivateLicense(_productCode, _mask, _productKey, authNumber, ACTIVATION_KEY, _endUserInfo, 4);
			return !this.IsError;
		}

		public bool Deactivate()
		{
			// Passes the dash-free key, whereas Activate passes the key as given.
			_errorCode = NativeActivation.ValidateProductKey(_plainKey, _productCode, _mask);
			return !this.IsError;
		}

		public bool Verify(string authNumber, string userInfo)
		{
			_errorCode = NativeActivation.QueryLicense(_productCode, _mask, _plainKey, authNumber, userInfo);
			return !this.IsError;
		}

		public string GetAuthenticationNumber()
		{
			return _authNumber;
		}

		public string GetActivationCode()
		{
			return _activationCode;
		}
	}
}
