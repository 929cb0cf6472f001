/*
 * Looks up and deletes subkeys of HKEY_CLASSES_ROOT\Licenses whose name equals a given name, or
 * equals that name with its leading eight hex digits raised by 1 up to _topVersion. Construction
 * takes a sorted snapshot of the subkey names. FindMatchRange narrows the snapshot to the window
 * between the base name and the highest shifted name, and OpenMatchingKey and DeleteMatchingKeys
 * scan that window from the highest version down. Dispose closes the top key only when the
 * instance opened it itself.
 */
using System;
using Microsoft.Win32;

namespace BrateVel
{
	#region LicenseWriter
	internal class LicenseWriter : IDisposable
	{
		#region Fields
		private int _topVersion;
		private string[] _keyNames;
		private RegistryKey _topKey;
		/// <summary>
		/// True only when the topVersion-only constructor opened the key; a key supplied by the
		/// caller is left for the caller to close.
		/// </summary>
		private bool _ownTopKey;
		#endregion Fields

		private static RegistryKey LicensesKey(bool writable)
		{
			return Registry.ClassesRoot.OpenSubKey(
				"Licenses",
				writable
				);
		}
		
		/// <summary>
		/// A nonzero increment needs at least eight characters. For ("0000000A-x", 1), the prefix
		/// parses to 10, adding 1 gives 11, and the result is "0000000B-x". A non-hex prefix
		/// returns keyname unchanged.
		/// </summary>
		public static string ShiftHexPrefix(string keyname, int increment)
		{
			// increment version
			if (increment != 0)
			{
				string vstr = keyname.Substring(0, 8);
				uint v = 0;
				if (uint.TryParse(vstr, System.Globalization.NumberStyles.AllowHexSpecifier, null, out v))
				{
					if (uint.MaxValue - increment >= v)
					{
						if (increment >= 0)
							v += (uint)increment;
						else
							v -= (uint)(-increment);
						keyname = v.ToString("X8") + keyname.Substring(8);
					}
				}
			}
			return keyname;
		}

		private void EnumKeys()
		{
			// FindMatchRange scans the names in order; Windows lists them sorted, Mono's registry does not.
			if (_topKey != null)
			{
				_keyNames = _topKey.GetSubKeyNames();	
				Array.Sort(_keyNames, StringComparer.OrdinalIgnoreCase);
			}
		}

		private void Init(RegistryKey top, int topVersion)
		{
			_topVersion = topVersion;
			_topKey = top;
			EnumKeys();
		}

		public LicenseWriter(RegistryKey top, int topVersion)
		{
			Init(top,topVersion);
		}

		public LicenseWriter(int topVersion)
		{
			// Opened read-only. If the key is missing, _topKey is null and IsLoaded stays false,
			// so lookups find nothing.
			RegistryKey k = LicensesKey(false);

			_ownTopKey = true;

			Init(k, topVersion);
		}

		#region Properties
		public bool IsLoaded
		{
			get
			{
				return (_topKey != null && _keyNames != null);
			}
		}
		#endregion Properties
		#region Methods

		public void Close()
		{
			if (_topKey != null && _ownTopKey)
			{
				_topKey.Close();
				_topKey = null;
				_ownTopKey = false;
			}
		}

		public void Dispose()
		{
			Close();
		}

		private string[] ShiftedKeyNames(string keyname)
		{
			string[] shiftedNames = new string[_topVersion + 1];
			shiftedNames[0] = keyname;
			for (int v = 1; v <= _topVersion; v++)
				shiftedNames[v] = ShiftHexPrefix(keyname, v);
			return shiftedNames;
		}

		private bool FindMatchRange(string[] shiftedNames, out int lBound, out int rBound)
		{
			lBound = int.MaxValue;
			rBound = int.MinValue;
			// without the Licenses key there is no name to scan
			if (!IsLoaded)
				return false;
			// Because _keyNames is sorted, lBound becomes the first name not below the base name.
			// rBound stops at the first name at or above the highest shifted name, or at the last
			// name. Example: with _topVersion 1 and names a, base, b, base+1, c, lBound is 1 and
			// rBound is 3.
			for(int i = 0; i < _keyNames.Length; i++)
			{	
				string k = _keyNames[i];
				if (lBound > i)
				{
					if (string.Compare(k, shiftedNames[0], StringComparison.OrdinalIgnoreCase) < 0)
						continue;
					lBound = i;
				}
				rBound = i;
				if (string.Compare(k, shiftedNames[_topVersion], StringComparison.OrdinalIgnoreCase) >= 0)
					break;
			}
			return (lBound != int.MaxValue && rBound != int.MinValue);
		}
		
		public RegistryKey OpenMatchingKey(string keyname)
		{
			string[] shiftedNames = ShiftedKeyNames(keyname);
			int lBound, rBound;
			if (FindMatchRange(shiftedNames, out lBound, out rBound))
			{
				// Tries the highest version first, so when several versions exist the newest one
				// is opened, read-only.
				for (int v = _topVersion; v >= 0; v--)
				{
					string shiftedName = shiftedNames[v];
					for (int i = rBound; i >= lBound; i--)
					{
						string k = _keyNames[i];
						if (string.Compare(shiftedName, k, StringComparison.OrdinalIgnoreCase) == 0)
						{
							return _topKey.OpenSubKey(shiftedName);
						}
					}
				}
			}
			return null;
		}

		public bool DeleteMatchingKeys(string keyname)
		{
			bool result = true;
			string[] shiftedNames = ShiftedKeyNames(keyname);
			int lBound, rBound;
			if (FindMatchRange(shiftedNames, out lBound, out rBound))
			{
				RegistryKey writableKey = null;
				for (int v = _topVersion; v >= 0; v--)
				{
					string shiftedName = shiftedNames[v];
					for (int i = rBound; i >= lBound; i--)
					{
						string key = _keyNames[i];
						if (string.Compare(shiftedName, key, StringComparison.OrdinalIgnoreCase) == 0)
						{
							// The writable Licenses key is opened once, on the first match; if
							// that open fails, false is returned without deleting anything.
							if (writableKey == null)
							{
								try
								{
									writableKey = LicensesKey(true);
								}
								catch
								{
									writableKey = null;
								}
								if (writableKey == null)
									return false;
							}
							try
							{
								writableKey.DeleteSubKeyTree(key);
							}
							catch
							{
								// A failed delete marks the result, but the scan goes on with the
								// remaining matches.
								result = false;
							}
						}
					}
				}
				if (writableKey != null)
				{
					writableKey.Close();
					// Refreshes the snapshot so later lookups no longer see the deleted names.
					// When nothing matched, the method returns true.
					EnumKeys();
				}
			}
			return result;
		}
		#endregion Methods
	}
	#endregion LicenseWriter
}
