/*
 * Carries one call's status event as a settable data object, which Json.NET builds through the
 * parameterless constructor and then fills with the properties found in the JSON.
 */
using System;

using Newtonsoft.Json;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.TransferObjects;

namespace selvoTra.Shared.Communication
{
    /// <summary>
    /// One call event. The constructor gives each instance a new ID and sets every field to
    /// Undefined, UNKNOWN or empty, leaving CallFrom and CallTo null.
    /// </summary>
    public class CallStatusData : ICallStatusData
    {
        /// <summary>
        /// The public setter lets deserialization replace the Guid made in the constructor, so a
        /// deserialized instance keeps the sent ID whenever the JSON contains one.
        /// </summary>
        public Guid ID
        {
            get; set;
        }

        public string CallID
        {
            get; set;
        }

        public CallStatusTypeEnum EventType
        {
            get; set;
        }

        public CallCancelReasonEnum CancelReason
        {
            get; set;
        }

        /// <summary>
        /// Json.NET uses the named converter for this property in both directions, in place of its
        /// default handling of the interface type IAddress.
        /// </summary>
        [JsonConverter(typeof(ConcreteTypeConverter<AddressData>))]
        public IAddress CallFrom
        {
            get; set;
        }

        [JsonConverter(typeof(ConcreteTypeConverter<AddressData>))]
        public IAddress CallTo
        {
            get; set;
        }

        public CallDirectionEnum CallDirection
        {
            get; set;
        }

        public string LineName
        {
            get; set;
        }

        /// <summary>
        /// Any property missing from incoming JSON keeps the value set here.
        /// </summary>
        public CallStatusData()
        {
            this.ID = Guid.NewGuid();
            this.CallID = string.Empty;
            this.EventType = CallStatusTypeEnum.Undefined;
            this.CancelReason = CallCancelReasonEnum.UNKNOWN;
            this.CallDirection = CallDirectionEnum.Undefined;
            this.CallFrom = null;
            this.CallTo = null;
            this.LineName = string.Empty;
        }
    }
}
