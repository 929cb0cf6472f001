namespace BrateVel
{
	using System;
	using System.Windows.Forms;

	static internal class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Both settings must be applied before the first window is created.
			// SetCompatibleTextRenderingDefault throws if a window already exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new LicensingWizard());
		}
	}
}
