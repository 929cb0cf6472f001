/*
 * Lists the outcomes of activation and deactivation requests. Each wizard alias shares its base
 * member's value, so ActivationSuccess equals Deactivated and three aliases equal Failed; a switch
 * cannot tell them apart.
 */
namespace BrateVel
{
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
		Unknown,

		// the activation wizard's names for the same results
		ActivationSuccess = Deactivated,
		TrialSuccess = AlreadyDeactivated,
		NoConnection = NoInternet,
		BaseServerError = ServerUnavailable,
		NoSerialNumberMatch = InvalidSerial,
		ActivationLimitReached = AlreadyActivated,
		HackOrResponseMissing = Failed,
		MissingMethod = Failed,
		BadAuthNumber = Failed
	}
}
