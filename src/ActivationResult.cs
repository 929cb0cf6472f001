namespace BrateVel
{
	/// <summary>
	/// The deactivation dialog treats Deactivated and AlreadyDeactivated as success.
	/// </summary>
	internal enum ActivationResult
	{
		Deactivated,
		AlreadyDeactivated,
		Activated,
		NoInternet,
		InvalidSerial,
		Expired,
		ServerUnavailable,
		AlreadyActivated,
		Failed,
		Unknown
	}
}
