using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace BrateVel
{
    /// <summary>
    /// Wraps the native activation library: extracts it from the assembly's resources beside the
    /// executable, loads it, and forwards calls to its exports.
    /// </summary>
    internal class NativeActivation
	{
		
#region " Constants "

		// path of the extracted activation library
		private static string _tempFilePath = null;

		// saves the handle to the dll that is sent back from LoadLibrary
		private static IntPtr sacHandle = IntPtr.Zero;


		//Basic Definitions
		private const string C1SAC_FILE = "c1sac.dll"; //	DLL file name
		
		
		//License Length Constants
		internal const short C1SAC_LIC_PK_LEN_2STATE = 24; //	Number of chars in the product key
		/// <summary>
		/// Key lengths counted after the dashes are removed; the validator itself accepts only the
		/// 24-char form.
		/// </summary>
		internal const short C1SAC_LIC_PK_LEN_3STATE = 28; //	Number of chars in the product key (3State key)
		
		// The high Bit of the 32-bit code return value
		// if set will indicate an Error Code.  Note that the value is unsigned
		// and will not be seen as negative.
		private const uint C1LIC_ERROR = 0x80000000;
		
#endregion
		
#region " Public Shared Methods "


        // <summary>
        // Unloads the activation Dynamic Link Library (DLL) from memory.
        // </summary>
        // <remarks>
        // This method frees the activation library (DLL) from memory if
        // it has been used.  This method can be used to free the library
        // when it is no longer in use.  When the library is freed from memory
        // its extracted file is also deleted.
        // </remarks>
		public static void Unload()
		{
			// A null path means nothing was extracted or it was already unloaded, so a second call
			// does nothing.
			if (_tempFilePath != null)
			{
				try
				{
					// The handle is freed before the file is deleted, because Windows refuses to
					// delete a DLL that is still mapped into the process.
					if (sacHandle != IntPtr.Zero)
					{
						// FreeLibrary is called until it fails, dropping every reference count
						// taken by LoadLibrary and by the implicit loads from the P/Invoke
						// declarations.
						do
						{
						} while (FreeLibrary(sacHandle));
						
						sacHandle = IntPtr.Zero;
					}
					// Errors from the release or the delete are swallowed so that unloading never
					// throws; the path is still cleared afterwards.
					if (File.Exists(_tempFilePath))
					{
						File.Delete(_tempFilePath);
					}
				}
				catch (Exception)
				{
				}
				_tempFilePath = null;
			}
		}


        // <summary>
        // Ensures that the library path is set and
        // the dll exists, if NOT makes a copy of the embedded
        // resource dll, then loads it.
        // </summary>
        // <remarks>
        // This method copies the activation dll embedded in the assembly
        // into a file in the application folder for later use.  This is necessary
        // because activation is performed using P/Invoke calls into the DLL.  The
        // file is later deleted from the file system when Unload is called.
        // </remarks>
		public static bool ExtractAndLoad()
		{
            // first build the library path and remove any old copy
            if (_tempFilePath == null)
            {
                // The library is written to the application folder under its import name, so the
                // DllImport declarations resolve to this copy once it is loaded.
                _tempFilePath = Path.Combine(Application.StartupPath, C1SAC_FILE);

                // A leftover copy from an earlier run is removed so that a fresh copy is always
                // written; if it is locked, the existing file is used instead.
                try
                {
                    if (File.Exists(_tempFilePath))
                    {
                        File.Delete(_tempFilePath);
                    }
                }
                catch
                {
                    //unable to purge old library from application.
                }
            }

            // TempFile holds the path of a file created but not yet filled, so the finally block
            // can delete it if the resource turns out to be missing.
            bool bSuccess = false;
            string TempFile = null;
            FileStream fsTempOutput = null;
            Stream str = null;

            try
            {
                // Next extract the dll from the resources to the local path
                FileInfo fiTempInput = new FileInfo(_tempFilePath);
                // Extraction runs only when no file is present, so repeated calls reuse the copy
                // from the first call.
                if (!fiTempInput.Exists)
                {
                    fsTempOutput = fiTempInput.Create();
                    TempFile = _tempFilePath;

                    // extract the file from this assembly and save it as
                    // a new file in the local directory. we need to do 
                    // this so that we can run unmanaged code to do our
                    // activation routines.
                    string name = typeof(NativeActivation).Namespace + ".WebActivation.sacrefresh.resources";

                    str = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);

                    if (str != null)
                    {
                        int nBytesCopied = 0;
                        const int BUFF_SIZE = 0x2000;
                        byte[] arrBuffer = new byte[BUFF_SIZE];
                        do
                        {
                            // Copies in 8 KB blocks. The loop ends at the first read shorter than
                            // the buffer, which also covers a resource whose length is an exact
                            // multiple of 8192, because the last read then returns 0.
                            nBytesCopied = str.Read(arrBuffer, 0, arrBuffer.Length);
                            if (nBytesCopied > 0)
                            {
                                fsTempOutput.Write(arrBuffer, 0, nBytesCopied);
                            }
                        } while (nBytesCopied == arrBuffer.Length);
                        // Clearing the marker keeps the finished file on disk.
                        TempFile = null;
                    }
                }

                // Now, Load the Library in memory for subsequent use.
                if (sacHandle == IntPtr.Zero && _tempFilePath != null && _tempFilePath.Length > 0)
                {
                    // The output stream must be closed before LoadLibrary, or the file is still
                    // open for writing while the loader maps it.
                    if (fsTempOutput != null)
                    {
                        // close the file output stream
                        fsTempOutput.Close();
                        fsTempOutput = null;
                    }
                    // A zero handle from LoadLibrary still counts as success here; the failure
                    // shows up at the first call into an export.
                    sacHandle = LoadLibrary(_tempFilePath);
                }
                bSuccess = true;
            }
            catch (Exception)
            {
                bSuccess = false;
            }
            finally
            {
                // free up any streams
                if (fsTempOutput != null)
                {
                    fsTempOutput.Close();
                }
                if (str != null)
                {
                    str.Close();
                }
                // the resource was not found, remove the empty file
                if (TempFile != null)
                {
                    File.Delete(TempFile);
                }
            }
            return bSuccess;
		}
		
		// <summary>
		// Checks the product key for the specified product code and mask.
		// </summary>
		public static uint ValidateProductKey(string PRODUCT_KEY, ushort PRODUCT_CODE, ushort MASK_SAC)
		{
			// The native call returns a 64-bit value; the cast keeps only the low 32 bits, which
			// carry the code and its error bit.
			return (uint) CheckProductKey(PRODUCT_KEY, PRODUCT_CODE, MASK_SAC);
		}
		
		// <summary>
		// Activates the license for the specified product code.
		// </summary>
		// <remarks>
		// The lpLicenseInfo parameter passes back the license
		// information returned by the activation library, or an
		// empty string when an error code is returned.
		// </remarks>
		public static uint ActivateLicense(ushort PRODUCT_CODE, ushort MASK_SAC, string PRODUCT_KEY,
            string lpOptions, string lpCustomXML, out string lpLicenseInfo,
            string lpEndUserInfo, uint CbEndUserInfo)
		{
			// Buffer capacity 29 is passed as the size of the provider buffer, so the library can
			// write at most that many chars.
			StringBuilder lpTemp = new StringBuilder(32 - 3);
			uint uRetVal = Activate(PRODUCT_CODE, MASK_SAC, PRODUCT_KEY, 
                lpOptions, (uint)lpTemp.Capacity, lpTemp, lpEndUserInfo,
                CbEndUserInfo, "", lpCustomXML);
			// Codes strictly above 0x80000000 are treated as errors here; 0x80000000 itself still
			// returns the buffer contents.
			if (uRetVal > C1LIC_ERROR)
			{
				lpLicenseInfo = "";
			}
			else
			{
				lpLicenseInfo = lpTemp.ToString();
			}
			return uRetVal;
		}
		
		// <summary>
		// Deactivates the license for the specified product code.
		// </summary>
		// <remarks>
		// An empty user info string is passed to the native method.
		// </remarks>
        public static uint DeactivateLicense(ushort PRODUCT_CODE, ushort MASK_SAC, string PRODUCT_KEY,
            string AUTHENTICATION_NUM, string OPTIONS, string CUSTOM_XML, uint CB_USER_INFO)
		{
			return Deactivate(PRODUCT_CODE, MASK_SAC, PRODUCT_KEY, AUTHENTICATION_NUM, 
                OPTIONS, CUSTOM_XML, CB_USER_INFO, "");
		}

		// <summary>
		// Determines whether the product is running in licensed mode.
		// </summary>
        public static uint QueryLicense(ushort PRODUCT_CODE, ushort MASK_SAC, string PRODUCT_KEY, 
            string AUTHENTICATION_NUM, string USER_INFO)
		{
			// The code and mask are reinterpreted as signed 16-bit values to match this import;
			// values above 32767 become negative on the managed side with the same bits.
			return CheckLicense((short) PRODUCT_CODE, (short) MASK_SAC, 
                PRODUCT_KEY, AUTHENTICATION_NUM, USER_INFO, null);
		}
		
		// <summary>
		// Retrieves the authentication number to be used for generating license information.
		// </summary>
		// <remarks>
		// lpAuthNo is set to an empty string when the number could not be retrieved.
		// </remarks>
		public static bool GetAuthenticationNumber(uint dwLen, uint lpBase, out string lpAuthNo)
		{
			// Room for a 24-char number plus its terminating null.
			StringBuilder lpTemp = new StringBuilder(24 + 1);
			bool bRetVal = GetAuthenticationNumberEx((uint) lpTemp.Capacity, lpTemp, ref dwLen, lpBase);
			if (bRetVal == true)
			{
				lpAuthNo = lpTemp.ToString();
			}
			else
			{
				lpAuthNo = "";
			}
			return bRetVal;
		}
		
		public static bool GetDefaultAuthenticationNumber(out string lpAuthNo)
		{
			// Uses 53 for the length argument and 0 for the base code, the same values
			// LicenseValidator passes.
			return GetAuthenticationNumber(53, 0, out lpAuthNo);
		}
		
#endregion

#region " Native Imports "
		
		/// <summary>
		/// These kernel32 imports control when the extracted library is loaded and freed; the c1sac
		/// imports below bind by file name to the module already loaded.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="LoadLibrary")]
		private static extern IntPtr LoadLibrary(string lpLibFileName);
		
		[DllImport("kernel32.dll", EntryPoint="FreeLibrary", SetLastError=true)]
		private static extern bool FreeLibrary(IntPtr hLibModule);
		
		[DllImport("c1sac.dll", EntryPoint="Activate", CharSet=CharSet.Ansi)]
		private static extern uint Activate(ushort PRODUCT_CODE, ushort MASK_SAC, string PRODUCT_KEY,
            string lpOptions, uint dwSizeOfProviderBuffer, StringBuilder lpProviderBuffer,
            string lpUserInfo, uint CbUserInfoLen, string lpSelDlgBox, string lpCusXML);

		[DllImport("c1sac.dll", EntryPoint="Deactivate", CharSet=CharSet.Ansi)]
		private static extern uint Deactivate(ushort PRODUCT_CODE, ushort MASK_SAC, string PRODUCT_KEY,
            string AUTHENTICATION_NUM, string OPTIONS, string CUSTOM_XML, uint CB_USER_INFO,
            string lpUserInfo);

		[DllImport("c1sac.dll", EntryPoint="GetAuthenticationNumberEx", CharSet=CharSet.Ansi)]
		private static extern bool GetAuthenticationNumberEx(uint dwLen, StringBuilder lpAuthNumber, ref uint pCB_USER_INFO, uint BASE_PRODUCT_CODE);
		
		[DllImport("c1sac.dll", EntryPoint="CheckProductKey", CharSet=CharSet.Ansi)]
		private static extern ulong CheckProductKey(string PRODUCT_KEY, ushort PRODUCT_CODE, ushort MASK_SAC);
		
		[DllImport("c1sac.dll", EntryPoint="CheckLicense", CharSet=CharSet.Ansi)]
		private static extern uint CheckLicense(short PRODUCT_CODE, short MASK_SAC, string PRODUCT_KEY,
            string AUTHENTICATION_NUM, string USER_INFO, ushort[] pCustomBuffer);
#endregion
	}

}
