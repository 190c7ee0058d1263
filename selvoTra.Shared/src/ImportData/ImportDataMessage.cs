/*
 * Packs an ImportDataMessage into a Base64 string and unpacks it again. The message is serialized
 * to compact JSON and then Base64-encoded through ASCII by Base64Helper. Decoding reverses both
 * steps and returns null instead of throwing when the input is null or is not valid Base64 or
 * JSON. A new message starts with type Undefined, empty Data and the local time of creation as its
 * timestamp.
 */
using System;
using Newtonsoft.Json;
using selvoTra.Shared.Helper;

namespace selvoTra.Shared.ImportData
{
    public static class ImportDataHelper
    {
        public static string ToBase64String(this ImportDataMessage message)
        {
            string jsonData = JsonConvert.SerializeObject(message, Formatting.None);

            return jsonData.ToBase64();
        }

        public static ImportDataMessage FromBase64String(this string base64content)
        {
            try
            {
                string jsonData = base64content.FromBase64();

                return JsonConvert.DeserializeObject<ImportDataMessage>(jsonData);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class ImportDataMessage
    {
        public ImportDataMessageTypeEnum MessageType { get; set; }
        public string Data { get; set; }
        public DateTime Timestamp { get; set; }

        public ImportDataMessage()
        {
            MessageType = ImportDataMessageTypeEnum.Undefined;
            Data = string.Empty;

            Timestamp = DateTime.Now;
        }
    }

}
