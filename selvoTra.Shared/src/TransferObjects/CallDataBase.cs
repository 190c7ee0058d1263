using Newtonsoft.Json;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.TransferObjects
{
    /// <summary>
    /// Identity of one call as a card shows it.
    /// </summary>
    public class CallDataBase
    {
        public string CallID { get; set; }
        public CallStatusTypeEnum CallStatus { get; set; }
        public CallDirectionEnum CallDirection { get; set; }
        public string LineName { get; set; }

        [JsonConverter(typeof(ConcreteTypeConverter<PhoneNumberData>))]
        public IPhoneNumber CallFrom { get; set; }
        [JsonConverter(typeof(ConcreteTypeConverter<PhoneNumberData>))]
        public IPhoneNumber CallTo { get; set; }
    }

    /// <summary>
    /// The plain form a phone number takes when it is read back from JSON.
    /// </summary>
    public class PhoneNumberData : IPhoneNumber
    {
        public string Value { get; set; }
        public string ValueMasked { get; set; }
        public string Harmonized { get; set; }
        public string HarmonizedMasked { get; set; }
        public bool IsInternalCall { get; set; }
    }

    /// <summary>
    /// The plain form an address takes when it is read back from JSON.
    /// </summary>
    public class AddressData : IAddress
    {
        public CommunicationChannelTypeEnum Type { get; set; }
        public string Address { get; set; }
        public string Number { get; set; }
        public string Domain { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Reads an interface-typed property as the given class.
    /// </summary>
    public class ConcreteTypeConverter<T> : JsonConverter
    {
        public override bool CanWrite => false;
        public override bool CanConvert(System.Type objectType) => true;

        public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<T>(reader);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new System.NotSupportedException();
        }
    }
}
