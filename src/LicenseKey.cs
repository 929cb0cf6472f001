using System;

namespace BrateVel
{
	/// <summary>
	/// Rules on the form of a serial that need no library.
	/// </summary>
	internal static class LicenseKey
	{
		// a trial serial begins with the trial name, dashes and case aside
		public static bool IsTrialKey(string key)
		{
			return key != null && key.Replace("-", "").StartsWith(Branding.TrialName, StringComparison.OrdinalIgnoreCase);
		}
	}
}
