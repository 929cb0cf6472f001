namespace BrateVel
{
	using System.Resources;
	using System.Reflection;

	/// <summary>
	/// Looks up the strings of the WebActivation resources.
	/// </summary>
	internal sealed class ResourceStrings
	{
		private static System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Creates the ResourceManager instance used by this class.
		/// </summary>
		private static ResourceManager CreateResourceManager()
		{
			// Example: the namespace BrateVel gives
			// "BrateVel.WebActivation.WebActivation".
			string resourceName = typeof(ResourceStrings).Namespace + ".WebActivation.WebActivation";
			return new System.Resources.ResourceManager(resourceName, Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		public static System.Resources.ResourceManager GetResourceManager()
		{
			// The manager is created on first use and reused afterwards.
			if (resourceMan == null)
			{
				resourceMan = CreateResourceManager();
			}
			return resourceMan;
		}
		
		/// <summary>
		/// Returns the translated resource string
		/// </summary>
		public static string GetString( string s )
		{
			// A missing name makes GetString return null rather than empty. Only exceptions map to
			// an empty string.
			try
			{
				return GetResourceManager().GetString( s );
			}
			catch
			{
			}
			return string.Empty;
		}
	}
}
