/*
 * Declares the data carried with an incoming call: status, direction, call, message and client
 * identifiers, customer, vehicle and invoice data, and a portal address.
 */
using selvoTra.Shared.Communication;
using selvoTra.Shared.DataObjects.OnCall;

namespace selvoTra.Shared.TransferObjects.Interfaces
{
	public interface IIncomingCallData
	{
		CallStatusTypeEnum CallStatus { get; set; }
		CallDirectionEnum CallDirection { get; set; }

		string CallID { get; set; }
		string MessageID { get; set; }

		string ClientID { get; set; }

		Customer CustomerData { get; set; }
		Vehicles VehicleList { get; set; }
		Invoices InvoiceList { get; set; }

		string PortalUrl { get; set; }

	}
}
