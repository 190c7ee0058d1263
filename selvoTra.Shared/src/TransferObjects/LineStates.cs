/*
 * States of a call or line; call events use values below 90, and line conditions use 90 and above.
 */
namespace selvoTra.Shared.TransferObjects
{
	public enum LineStates
	{
		CallIncoming = 10,
		CallConnected = 20,
		CallDisconnected = 30,
		CallMissed = 80,

		LineActive = 90,
		LineBusy = 91,
		LineError = 98,
		LineDeactivated = 99,
		NoLineConfiguration = 100
	}
}
