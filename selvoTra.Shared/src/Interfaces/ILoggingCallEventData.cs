/*
 * Declares the record of one call event kept for logging: identifier, time, status, line name,
 * caller and called numbers, the harmonized caller number, and flags for cache and internal
 * handling.
 */
using System;
using selvoTra.Shared.Communication;

namespace selvoTra.Shared.Interfaces
{
	public interface ILoggingCallEventData
	{
		Guid ID { get; set; }
		DateTime TimeStamp { get; set; }
		CallStatusTypeEnum CallStatus { get; set; }
		string LineName { get; set; }
		string PhoneNumberCaller { get; set; }
		string PhoneNumberCallerHarmonized { get; set; }
		string PhoneNumberCalled { get; set; }
		bool ElementInCache { get; set; }
		bool HandledAsInternalCall { get; set; }

	}
}
