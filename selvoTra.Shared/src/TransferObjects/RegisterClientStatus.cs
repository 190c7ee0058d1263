/*
 * Outcome codes for a client registration attempt, spaced in thousands with ERROR at 9000.
 */
namespace selvoTra.Shared.TransferObjects
{
	public enum RegisterClientStatus
	{
		ACCEPTED = 1000,
		DECLINED = 2000,
		UNREGISTERED = 3000,
		ERROR = 9000
	}
}
