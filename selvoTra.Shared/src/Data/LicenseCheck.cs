/*
 * Defines the licence check payload: the request names the customer, the number of lines and two
 * checksums, and the response carries one LicenseCheckStates value.
 */
namespace selvoTra.Data.Shared
{
    public class LicenseCheckRequestData
    {
        public string CustomerID { get; set; }
        /// <summary>
        /// The checksum of the licence code, never the code itself.
        /// </summary>
        public string LicenseCode { get; set; }
        public int Lines { get; set; }
        public string CheckSum { get; set; }
    }

    public class LicenseCheckResponseData
    {
        public LicenseCheckStates CheckState { get; set; }
    }

    /// <summary>
    /// Unknown is 0, so a response whose CheckState was never set reads as Unknown; Failed at 90
    /// sits apart from the verdicts 10 to 40.
    /// </summary>
    public enum LicenseCheckStates
    {
        Unknown = 0,
        Ok = 10,
        Defect = 20,
        Blocked = 30,
        WrongLicense = 40,
        Failed = 90
    }
}
