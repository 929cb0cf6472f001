/*
 * Runs each licensing job end to end through LicensingWizard's private entry points, as setup
 * would start it, and drives the modal forms with Ui. Each test then checks the exit code, the
 * message box texts, the registry and the files that the job leaves behind. xUnit makes a new
 * instance for each test, so each test gets a fresh wizard. Dispose clears the service's keys, the
 * -SYDANO licence keys and the exit code, so no test sees state from another. Parallel runs are
 * turned off because the tests share the registry, Environment.ExitCode and standard output.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrateVel.Tests
{
	/// <summary>
	/// One test a job of ../shared/JOBS.md, run through LicensingWizard as setup starts it, with
	/// the real service, the licensing library's stand-in and Mono's registry.
	/// </summary>
	public class JobTests : IDisposable
	{
		// a serial of the product's form; the library's stand-in refuses it like any other
		internal const string Serial = "VNSDN12-34-567890-AB-CDEFGHI";
		/// <summary>
		/// This is the same path as ActivationService's REGISTRY_PATH, and the registry checks and
		/// Dispose depend on the two matching.
		/// </summary>
		internal const string ServiceKey = @"Software\VelteNor\Licensing";
		private readonly LicensingWizard wizard = new LicensingWizard();

		/// <summary>
		/// Cleans up after every test, whether it passed or failed.
		/// </summary>
		public void Dispose()
		{
			// The false argument means a missing key raises no exception, which covers a test that
			// never created it.
			Registry.LocalMachine.DeleteSubKeyTree(ServiceKey, false);
			Registry.CurrentUser.DeleteSubKeyTree(ServiceKey, false);
			// The key is opened writable so that its subkeys can be deleted. It is null when HKCR
			// has no Licenses key, as after the online deactivation test.
			using (RegistryKey licenses = Registry.ClassesRoot.OpenSubKey("Licenses", true))
			{
				foreach (string name in licenses == null ? new string[0] : licenses.GetSubKeyNames())
					if (name.EndsWith("-SYDANO", StringComparison.OrdinalIgnoreCase))
						licenses.DeleteSubKeyTree(name);
			}
			wizard.Dispose();
			// Run reads ExitCode back, so a value left by one job must not carry over into the
			// next test.
			Environment.ExitCode = 0;
		}

		/// <summary>
		/// Builds environment data in its version 1 form: "v1", one type letter per value, then
		/// each value as Base64 of its UTF-16 bytes, all joined by semicolons. For example,
		/// EnvData("s", "A") gives "v1;s;QQA=", the same form RuleTests passes to
		/// GetTransDataParts.
		/// </summary>
		internal static string EnvData(string types, params string[] values)
		{
			return "v1;" + types + ";" + string.Join(";", values.Select(v => Convert.ToBase64String(Encoding.Unicode.GetBytes(v))));
		}

		// creates the licence keys and answers those that are left when the job has run
		internal static Func<string[]> Licenses(params string[] names)
		{
			// Every named key is created before the job runs. The returned check looks only at
			// these names, so other keys under Licenses do not change its answer.
			foreach (string name in names)
				Registry.ClassesRoot.CreateSubKey(@"Licenses\" + name).Close();
			// The lambda runs when it is called, not here, so it reports what the job left behind.
			return () => names.Where(n => Registry.ClassesRoot.OpenSubKey(@"Licenses\" + n) != null).ToArray();
		}

		/// <summary>
		/// Calls the named private wizard method with one argument array shaped like a command
		/// line: program name, verb, then args. The job's result is read from Environment.ExitCode,
		/// which the job sets.
		/// </summary>
		private int Run(string method, string verb, params string[] args)
		{
			Ui.Call(wizard, method, new object[] { new[] { "SydaNo.exe", verb }.Concat(args).ToArray() });
			return Environment.ExitCode;
		}

		// creates the service's key as setup does, with the value where one is given
		private static void SetServiceValue(string name, string value)
		{
			// CreateSubKey also opens a key that already exists. With a null value only the key is
			// made, like a machine where setup left the key without that value.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServiceKey))
				if (value != null)
					key.SetValue(name, value);
		}

		/// <summary>
		/// No job method is called, so the wizard shows its own notice. The title ends with the
		/// assembly version in parentheses.
		/// </summary>
		[Fact]
		public void NoVerbShowsTheNotice()
		{
			wizard.Show();
			Label text = Ui.Get<Label>(wizard, "labText");
			Assert.Equal("The SydaNo program is part of the\nVelteNor Licensing Process\nand is not intended to be executed directly.", text.Text);
			Assert.Equal("VelteNor Licensing Wizard (" + typeof(LicensingWizard).Assembly.GetName().Version + ")", wizard.Text);
			Assert.NotNull(text.Image);
		}

		[Fact]
		public void RefusedSerialIsReportedAndTheWizardOpensWithoutIt()
		{
			string key = null;
			bool activateEnabled = true, trialChecked = false;
			// Steps run in queue order, so the refusal message box must appear before the main
			// form does.
			using (Ui ui = new Ui().Answer("OK").On<frmActivationMain>(f =>
			{
				key = Ui.Get<TextBox>(f, "textBoxPK").Text;
				activateEnabled = Ui.Get<RadioButton>(f, "radioActivate").Enabled;
				trialChecked = Ui.Get<RadioButton>(f, "radioTry").Checked;
				Ui.Get<Button>(f, "btnCancel").PerformClick();
			}))
			{
				// The serial has the wrong prefix. The last argument is the number of trial days,
				// and 0xAA is the exit code this job gives once its form is cancelled.
				Assert.Equal(0xAA, Run("ActivateLicense", "c70", "XXSDN12-34-567890-AB-CDEFGHI", "5"));
				Assert.Equal(new[] { "Serial number is incorrect." }, ui.Messages);
			}
			// The values were captured inside the step because Ui disposes the forms when its
			// using block ends.
			Assert.Equal("", key);
			Assert.False(activateEnabled);
			Assert.True(trialChecked);
		}

		[Fact]
		public void TrialChosenSetsLaunchTrialAndCancelRemovesIt()
		{
			// The service key exists but has no trial value, so choosing the trial must create
			// that value.
			SetServiceValue(Branding.TrialName, null);
			string trialText = null;
			using (new Ui().On<frmActivationMain>(f =>
			{
				trialText = Ui.Get<RadioButton>(f, "radioTry").Text;
				Ui.Get<Button>(f, "btnNext").PerformClick();
			}))
				Assert.Equal(0xAA, Run("ActivateLicense", "c70"));
			// With no days argument the trial text shows 30 days, the same as the non-numeric case
			// in RuleTests.
			Assert.Equal("Try VelteNor Product (30 days remaining)", trialText);
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceKey))
				Assert.Equal("1", key.GetValue(Branding.TrialName));

			// A second run that has a serial and is cancelled must remove the value the first run
			// set.
			using (new Ui().On<frmActivationMain>(f => Ui.Get<Button>(f, "btnCancel").PerformClick()))
				Assert.Equal(0xAA, Run("ActivateLicense", "c70", Serial, "5"));
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceKey))
				Assert.Null(key.GetValue(Branding.TrialName));
		}

		/// <summary>
		/// The path is Next from the first page, the automatic option, then Next again. The serial
		/// is refused, and the refusal is shown as the text mapped from the library's status.
		/// </summary>
		[Fact]
		public void OnlineActivationShowsTheMappedRefusal()
		{
			using (Ui ui = new Ui().On<frmActivationMain>(f =>
			{
				Ui.Get<Button>(f, "btnNext").PerformClick();
				Ui.Get<RadioButton>(f, "radioOptAuto").PerformClick();
				Ui.Get<Button>(f, "btnNext").PerformClick();
				Ui.Get<Button>(f, "btnCancel").PerformClick();
			}).Answer("OK"))
			{
				Assert.Equal(0xAA, Run("ActivateLicense", "c70", Serial, "5"));
				Assert.Equal(new[] { "Invalid activation code." }, ui.Messages);
			}
		}

		[Fact]
		public void ManualActivationNeedsACodeAndTheServiceRefusesIt()
		{
			int phonePage = -1, emailPage = -1, backPage = -1;
			string phoneSerial = null;
			// Records btnNext.Enabled at four points: the empty phone page, the phone page with a
			// code, the e-mail page with only a code, and the e-mail page with both code and
			// authorization number.
			bool[] next = new bool[4];
			using (Ui ui = new Ui().On<frmActivationMain>(f =>
			{
				TabControl pages = Ui.Get<TabControl>(f, "tabControl");
				Button btnNext = Ui.Get<Button>(f, "btnNext");
				btnNext.PerformClick();
				Ui.Get<RadioButton>(f, "radioOptPhone").PerformClick();
				btnNext.PerformClick();
				// The phone page is tab 3 and arrives with the serial already filled in. The
				// e-mail page is tab 6.
				phonePage = pages.SelectedIndex;
				phoneSerial = Ui.Get<TextBox>(f, "textBoxProductKey1").Text;
				next[0] = btnNext.Enabled;
				Ui.Get<TextBox>(f, "textBoxActivationCode").Text = "1234-5678";
				next[1] = btnNext.Enabled;
				btnNext.PerformClick();

				Ui.Get<RadioButton>(f, "radioOptEmail").PerformClick();
				btnNext.PerformClick();
				emailPage = pages.SelectedIndex;
				Ui.Get<TextBox>(f, "textBoxActivationCodeEmail").Text = "1234-5678";
				next[2] = btnNext.Enabled;
				Ui.Get<TextBox>(f, "textBoxAuthNumberEmailOriginal").Text = "ABCD-EFGH";
				next[3] = btnNext.Enabled;
				// This button goes back to tab 1. The test expects one message, from the phone
				// attempt.
				Ui.Get<Button>(f, "buttonActivateOnline2").PerformClick();
				backPage = pages.SelectedIndex;
				Ui.Get<Button>(f, "btnCancel").PerformClick();
			}).Answer("OK"))
			{
				Assert.Equal(0xAA, Run("ActivateLicense", "c70", Serial, "5"));
				Assert.Equal(new[] { "Invalid activation code." }, ui.Messages);
			}
			Assert.Equal(3, phonePage);
			Assert.Equal(Serial, phoneSerial);
			Assert.Equal(6, emailPage);
			Assert.Equal(1, backPage);
			Assert.Equal(new[] { false, true, false, true }, next);
		}

		/// <summary>
		/// Clicks the buy button and calls three link handlers directly. Ui.Shell captures the open
		/// commands the shell writes, one line per link in call order, and the e-mail link carries
		/// the product name and the serial.
		/// </summary>
		[Fact]
		public void LinksAreOpenedThroughTheShell()
		{
			using (frmActivationMain f = new frmActivationMain(new ActivationService(), Serial, 5))
			{
				f.Show();
				string shell = Ui.Shell(() =>
				{
					Ui.Get<Button>(f, "btnBuyOnline").PerformClick();
					Ui.Call(f, "linkLabelSupportCenter_LinkClicked", null, null);
					Ui.Call(f, "linkWeb_LinkClicked", null, null);
					Ui.Call(f, "linkSupportEmail_LinkClicked", null, null);
				});
				Assert.Equal(new[]
				{
					"open http://www.licensing.example/studioenterprise",
					"open https://verify.licensing.example/webfiles",
					"open https://verify.licensing.example/webfiles/activate.aspx",
					"open mailto:activate@licensing.example?subject=Activate - VelteNor Product&body=%0D%0A%0D%0ASerial Number:%0D%0A    " + Serial + "%0D%0A%0D%0A",
				}, shell.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
			}
		}

		[Fact]
		public void AfterActivationTheSuccessDialogAndTheDesignTimeLicense()
		{
			// The success dialog shows the product name in its text, and its link opens the
			// registration page through the shell.
			using (frmActivationSuccess success = new frmActivationSuccess())
			{
				success.Show();
				Assert.Equal("Your VelteNor Product license is now activated.", Ui.Get<Label>(success, "label1").Text);
				Assert.Equal("open http://www.licensing.example/register\n", Ui.Shell(() => Ui.Call(success, "linkLabel1_LinkClicked", null, null)));
			}

			// Three string values. The first names a key below HKCR, and the third is written as
			// that key's default value.
			Ui.Set(wizard, "_envData", EnvData("sss", @"Licenses\0000002F-SYDANO", "", "design-time key"));
			Assert.True((bool)Ui.Call(wizard, "WriteRegistryDTLicense", new ActivationService(), Serial));
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"Licenses\0000002F-SYDANO"))
				Assert.Equal("design-time key", key.GetValue(""));

			// The same key given with the hive's name in front is refused, and the method returns
			// false.
			Ui.Set(wizard, "_envData", EnvData("sss", @"HKEY_CLASSES_ROOT\Licenses\0000002F-SYDANO", "", "design-time key"));
			Assert.False((bool)Ui.Call(wizard, "WriteRegistryDTLicense", new ActivationService(), Serial));
		}

		/// <summary>
		/// With no serial on the command line, the deactivation form fills in the serial that setup
		/// stored under HKLM. 0xBB is the exit code this job gives when cancelled.
		/// </summary>
		[Fact]
		public void DeactivationFillsInTheSerialThatSetupStored()
		{
			SetServiceValue(Branding.SerialNumberKey, Serial);
			string shown = null;
			using (new Ui().On<frmDeactivate>(f =>
			{
				shown = f.GetSerialNumber();
				Ui.Get<Button>(f, "btnCancel").PerformClick();
			}))
				Assert.Equal(0xBB, Run("DeactivateLicense", "c87"));
			Assert.Equal(Serial, shown);
		}

		[Fact]
		public void DeactivationOkOnlyForAnAcceptedSerialOrATrialKey()
		{
			using (frmDeactivate f = new frmDeactivate(new ActivationService(), null))
			{
				f.Show();
				// Puts each of the five dash-separated groups into its own box.
				Action<string> type = serial =>
				{
					string[] groups = serial.Split('-');
					for (int i = 0; i < 5; i++)
						Ui.Get<TextBox>(f, "textBoxPK" + (i + 1)).Text = groups[i];
				};
				Button ok = Ui.Get<Button>(f, "buttonOK");
				// OK is enabled only for a serial the validator accepts, or for a trial key.
				type("XXSDN12-34-567890-AB-CDEFGHI");
				Assert.False(ok.Enabled);
				type(Serial);
				Assert.True(ok.Enabled);
				type("TRIAL00-00-000000-00-0000000");
				Assert.True(ok.Enabled);

				// A dash keypress is marked handled so it is not typed, while a letter passes
				// through.
				KeyPressEventArgs dash = new KeyPressEventArgs('-'), letter = new KeyPressEventArgs('a');
				Ui.Call(f, "OnSerialKeyPress", null, dash);
				Ui.Call(f, "OnSerialKeyPress", null, letter);
				Assert.True(dash.Handled);
				Assert.False(letter.Handled);
			}
		}

		[Fact]
		public void OfflineDeactivationWritesThePageStoresTheNumbersAndRemovesTheLicenses()
		{
			// Four consecutive hex names are created. The environment data names the first one.
			Func<string[]> remaining = Licenses("0000000A-SYDANO", "0000000B-SYDANO", "0000000C-SYDANO", "0000000D-SYDANO");
			string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			// CreateDirectory does nothing if the folder already exists.
			Directory.CreateDirectory(desktop);
			string page = Path.Combine(desktop, "Completing VelteNor Product Deactivation.htm");
			string refusal = null;
			using (Ui ui = new Ui()
				.On<frmDeactivate>(f =>
				{
					// The Activated handler is called directly before OK is pressed.
					Ui.Call(f, "frmDeactivate_Activated", f, EventArgs.Empty);
					Ui.Get<Button>(f, "buttonOK").PerformClick();
				})
				.Answer("Yes")
				.On<frmDeactivateConfirm>(f =>
				{
					refusal = Ui.Get<Label>(f, "labelMessage").Text;
					Ui.Get<Button>(f, "buttonContinue").PerformClick();
				})
				.On<frmDeactivateReconfirm>(f => Ui.Get<Button>(f, "buttonYes").PerformClick()))
			{
				// After Yes to the question, the confirm form shows the library's refusal.
				// Continue leads to the reconfirm form, whose Yes writes the page, stores the
				// numbers and removes the licences, and the job then exits with 87.
				Assert.Equal(87, Run("DeactivateLicense", "c87", Serial, EnvData("s", @"Licenses\0000000A-SYDANO")));
				Assert.Equal(new[] { "Are you sure you want to deactivate VelteNor Product on this computer?" }, ui.Messages);
			}
			Assert.Equal("Invalid serial number.", refusal);
			Assert.Contains("Serial Number: " + Serial, File.ReadAllText(page));
			File.Delete(page);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ServiceKey))
			{
				Assert.Equal(Serial, key.GetValue(Branding.SerialNumberValueName));
				// The authorization number is stored empty, while the serial is stored as given.
				Assert.Equal("", key.GetValue(Branding.AuthenticationValueName));
			}
			// The named key and the next two hex names are removed, and only the fourth is left.
			Assert.Equal(new[] { "0000000D-SYDANO" }, remaining());
		}

		[Fact]
		public void AfterOnlineDeactivationTheLicensesFromTheServicePathAreRemoved()
		{
			// a machine without HKCR\Licenses has no licence to remove
			Registry.ClassesRoot.DeleteSubKeyTree("Licenses", false);
			SetServiceValue(Branding.LicenseKeyName, @"Licenses\00000010-SYDANO");
			Assert.True((bool)Ui.Call(wizard, "DeleteRegistryDTLicense", new ActivationService(), Serial));

			Func<string[]> remaining = Licenses("00000010-SYDANO", "00000011-SYDANO", "00000012-SYDANO", "00000013-SYDANO");
			// A path with the hive's name in front is refused, and the call returns false.
			SetServiceValue(Branding.LicenseKeyName, @"HKEY_CLASSES_ROOT\Licenses\00000010-SYDANO");
			Assert.False((bool)Ui.Call(wizard, "DeleteRegistryDTLicense", new ActivationService(), Serial));
			SetServiceValue(Branding.LicenseKeyName, @"Licenses\00000010-SYDANO");
			Assert.True((bool)Ui.Call(wizard, "DeleteRegistryDTLicense", new ActivationService(), Serial));
			// The service path names 00000010. It and the next two names are removed, so only
			// 00000013 remains.
			Assert.Equal(new[] { "00000013-SYDANO" }, remaining());
		}
	}
}
