/*
 * Response codes for call handling, grouped by thousands: 1000s display, 2000s muting, 3000s
 * acceptance, 9000s cancel or ignore.
 */
namespace selvoTra.Shared.TransferObjects
{
	public enum CallHandlingResponseTypes
	{
		CallDisplayed		= 1000,
		MuteClient			= 2000,
		AcceptIncomingCall	= 3000,
		VeactStarted		= 3001,
		CancelDisplaying	= 9000,
		MessageIgnored		= 9001
	}
}
