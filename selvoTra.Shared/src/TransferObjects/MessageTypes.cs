/*
 * Numbers the message types, with the thousands marking the kind: 1000s call handling, 2000s
 * client registration, 3000s user messages, 8000s configuration, 9000s admin and liveness checks.
 * Each response value is its request value plus one.
 */
namespace selvoTra.Shared.TransferObjects
{
	public enum MessageTypes
	{
		IncomingCallRequest = 1000,
		IncomingCallResponse = 1001,
		CallUpdatedRequest = 1002,
		CallUpdatedResponse = 1003,
		MuteClientRequest = 1010,
		MuteClientResponse = 1011,
		CallerDataRequest = 1020,
		CallerDataResponse = 1021,

		RegisterClientRequest = 2000,
		RegisterClientResponse = 2001,
		UnregisterClientRequest = 2010,
		UnregisterClientResponse = 2011,

		/// <summary>
		/// These three stand alone, with no request and response pair.
		/// </summary>
		MessageInfo = 3001,
		MessageWarning = 3002,
		MessageQuestion = 3003,

		GetConfigurationDataRequest = 8000,
		GetConfigurationDataResponse = 8001,

		ADMIN_MONITORDATA_REQUEST = 9005,
		ADMIN_MONITORDATA_RESPONE = 9006,

		ADMIN_GETSERVICESTATUS_REQUEST = 9010,
		ADMIN_GETSERVICESTATUS_RESPONSE = 9011,

		ADMIN_GETCLIENTLIST_REQUEST = 9020,
		ADMIN_GETCLIENTLIST_RESPONSE = 9021,

		ADMIN_STARTTAPI_REQUEST = 9030,
		ADMIN_STARTTAPI_RESPONSE = 9031,

		ADMIN_STOPTAPI_REQUEST = 9040,
		ADMIN_STOPTAPI_RESPONSE = 9041,

		ADMIN_GETCONFIGURATION_REQUEST = 9050,
		ADMIN_GETCONFIGURATION_RESPONSE = 9051,

		CheckAliveRequest = 9900,
		CheckAliveResponse = 9901


	}
}
