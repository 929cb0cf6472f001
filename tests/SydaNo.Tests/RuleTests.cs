/*
 * Tests, one rule at a time, the parsing, decoding, mapping and registry rules that the jobs in
 * JobTests rest on. Private members are reached through Ui's reflection helpers. Dispose removes
 * the HKCU service key that the licence lookup test creates and resets the exit code that
 * ActivateLicense sets.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BrateVel.Tests
{
	/// <summary>
	/// The rules that the jobs rest on.
	/// </summary>
	public class RuleTests : IDisposable
	{
		private readonly LicensingWizard wizard = new LicensingWizard();

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree(JobTests.ServiceKey, false);
			wizard.Dispose();
			Environment.ExitCode = 0;
		}

		[Fact]
		public void CommandLineIsSplitAtSpacesOutsideQuotes()
		{
			// Double spaces between arguments give no empty entry, and the quotes are dropped
			// while the space inside them is kept.
			Assert.Equal(new[] { "SydaNo.exe", "c87", "A B", "C" }, (string[])Ui.Call(wizard, "Parse", "SydaNo.exe c87 \"A B\"  C"));
		}

		/// <summary>
		/// The result is 0 when the data is null or not version 1, and -1 when the types and values
		/// differ in count, a value is not Base64 or a type letter is unknown. The result is 1 on
		/// success, and then args[0] holds one object per type: s gives a string, b gives bytes.
		/// </summary>
		[Theory]
		[InlineData(null, 0)]
		[InlineData("v2;s;QQA=", 0)]
		[InlineData("x1;s;QQA=", 0)]
		[InlineData("v1;ss;QQA=", -1)]
		[InlineData("v1;s;not base64!", -1)]
		[InlineData("v1;x;QQA=", -1)]
		[InlineData("v1;sb;QQA=;AQI=", 1)]
		public void EnvDataIsDecodedOnlyInVersionOne(string envData, int expected)
		{
			Ui.Set(wizard, "_envData", envData);
			object[] args = { null };
			Assert.Equal(expected, (int)Ui.Call(wizard, "GetTransDataParts", args));
			if (expected == 1)
				Assert.Equal(new object[] { "A", new byte[] { 1, 2 } }, (object[])args[0]);
		}

		/// <summary>
		/// Zero days turns the trial off, one day uses the singular, and text that is not a number
		/// falls back to 30 days.
		/// </summary>
		[Theory]
		[InlineData("0", false, "Try VelteNor Product (trial period expired)")]
		[InlineData("1", true, "Try VelteNor Product (1 day remaining)")]
		[InlineData("many", true, "Try VelteNor Product (30 days remaining)")]
		public void TrialDaysAreReadFromTheCommandLine(string days, bool enabled, string text)
		{
			RadioButton trial = null;
			using (new Ui().On<frmActivationMain>(f =>
			{
				trial = Ui.Get<RadioButton>(f, "radioTry");
				Ui.Get<Button>(f, "btnCancel").PerformClick();
			}))
				Ui.Call(wizard, "ActivateLicense", new object[] { new[] { "SydaNo.exe", "c70", JobTests.Serial, days } });
			Assert.Equal(enabled, trial.Enabled);
			Assert.Equal(text, trial.Text);
		}

		/// <summary>
		/// The increment is added to the eight hex digits before the dash, so 0xA plus 2 gives 0xC.
		/// A prefix that is not hex, or one that would go past FFFFFFFF, is returned unchanged.
		/// </summary>
		[Theory]
		[InlineData("0000000A-X", 2, "0000000C-X")]
		[InlineData("0000000A-X", 0, "0000000A-X")]
		[InlineData("GGGGGGGG-X", 1, "GGGGGGGG-X")]
		[InlineData("FFFFFFFF-X", 1, "FFFFFFFF-X")]
		public void HexPrefixIsRaisedWhereItFits(string name, int increment, string expected)
		{
			Assert.Equal(expected, LicenseWriter.ShiftHexPrefix(name, increment));
		}

		[Fact]
		public void TheNewestMatchingLicenseIsOpened()
		{
			// With 2, the names from 0000000A-X to 0000000C-X are candidates. C does not exist and
			// D lies past the range, so B, the highest present, is opened, and A-Y is skipped for
			// its suffix.
			using (RegistryKey top = Registry.CurrentUser.CreateSubKey(JobTests.ServiceKey + @"\Licenses"))
			{
				foreach (string name in new[] { "0000000B-X", "0000000A-X", "0000000D-X", "0000000A-Y" })
					top.CreateSubKey(name).Close();
				using (LicenseWriter writer = new LicenseWriter(top, 2))
				using (RegistryKey key = writer.OpenMatchingKey("0000000A-X"))
					Assert.EndsWith(@"\0000000B-X", key.Name, StringComparison.OrdinalIgnoreCase);
			}
		}

		[Theory]
		[InlineData(JobTests.Serial, true)]
		[InlineData("VNSDN12-34-567890-AB-CDEFGH", false)]
		[InlineData("XNSDN12-34-567890-AB-CDEFGHI", false)]
		[InlineData("VNSDX12-34-567890-AB-CDEFGHI", false)]
		public void KeyNeedsLengthPrefixAndCode(string key, bool accepted)
		{
			// The constructor's key is replaced by SetProductKey. A key one character short, or
			// with the wrong prefix or code, leaves ErrorCode at uint.MaxValue.
			LicenseValidator validator = new LicenseValidator("refused", "VN", "SDN");
			validator.SetProductKey(key, "VN", "SDN");
			Assert.Equal(accepted, validator.ErrorCode != uint.MaxValue);
		}

		/// <summary>
		/// "1A" is 1*36+10=46, and "zz" and "ZZ" are both 35*36+35=1295, so letter case does not
		/// matter.
		/// </summary>
		[Theory]
		[InlineData("1A", 46)]
		[InlineData("zz", 1295)]
		[InlineData("ZZ", 1295)]
		public void KeyPartsAreReadInBase36(string text, int expected)
		{
			LicenseValidator validator = new LicenseValidator(JobTests.Serial, "VN", "SDN");
			Assert.Equal(expected, (ushort)Ui.Call(validator, "DecodeBase36", text));
		}

		/// <summary>
		/// Several library codes share one result: 1 and 7 both give Deactivated, and 6, 0x88000000
		/// and 0x8000FFFF all give ServerUnavailable.
		/// </summary>
		[Theory]
		[InlineData(1u, ActivationResult.Deactivated)]
		[InlineData(2u, ActivationResult.AlreadyDeactivated)]
		[InlineData(6u, ActivationResult.ServerUnavailable)]
		[InlineData(0x80000004u, ActivationResult.NoInternet)]
		[InlineData(0x88000000u, ActivationResult.ServerUnavailable)]
		[InlineData(0x88000001u, ActivationResult.InvalidSerial)]
		[InlineData(0x88000007u, ActivationResult.Failed)]
		[InlineData(0x88800004u, ActivationResult.AlreadyActivated)]
		[InlineData(0x8000FFFFu, ActivationResult.ServerUnavailable)]
		[InlineData(7u, ActivationResult.Deactivated)]
		public void LibraryStatusIsMappedToOneResultForBothDialogs(uint status, Enum expected)
		{
			Assert.Equal(expected, (Enum)frmActivationMain.MapActivationResult(status));
		}

		[Fact]
		public void ProductMarkIsReplacedInNestedControlsAndStrings()
		{
			// Only the ~~ mark is replaced, at every place it occurs in the child label. The
			// parent's text has no mark and stays as it is.
			Panel panel = new Panel { Text = "plain" };
			Label label = new Label { Text = "Try ~~ now, ~~" };
			panel.Controls.Add(label);
			Branding.ReplaceProductTokenInControls(panel);
			Assert.Equal("Try VelteNor Product now, VelteNor Product", label.Text);
			Assert.Equal("plain", panel.Text);
			string subject = "Activate - ~~";
			Branding.ApplyProductNameInPlace(ref subject);
			Assert.Equal("Activate - VelteNor Product", subject);
		}

		[Fact]
		public void ManualActivationRefusesABadSerialAndWaitsForACode()
		{
			// A bad serial gives -1 before the code is looked at. A good serial with an empty
			// activation code gives 0, which means it is still waiting for a code.
			ActivationService service = new ActivationService();
			Assert.Equal(-1, service.CheckAuthorization("XXSDN12-34-567890-AB-CDEFGHI", "", ""));
			Assert.Equal(0, service.CheckAuthorization(JobTests.Serial, "", ""));
		}
	}
}
