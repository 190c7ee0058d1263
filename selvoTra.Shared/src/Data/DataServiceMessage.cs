namespace selvoTra.Data.Shared
{
    /// <summary>
    /// The envelope of every request to and answer from the data service; Data holds the JSON of
    /// the typed request or response.
    /// </summary>
    public class DataServiceMessage
    {
        public DataServiceMessageTypes MessageType { get; set; }
        public string Version { get; set; }
        public string Data { get; set; }
    }

    /// <summary>
    /// Requests take even values and their responses the next odd value.
    /// </summary>
    public enum DataServiceMessageTypes
    {
        Undefined = 0,

        LicenseCheckRequest = 1000,
        LicenseCheckResponse = 1001,
        CUSTOMERDATA_REQUEST = 1010,
        CUSTOMERDATA_RESPONSE = 1011,
        CLIENTERROR_REQUEST = 1020,
        CLIENTERROR_RESPONSE = 1021,
        TRACKINGDATA_REQUEST = 1030,
        TRACKINGDATA_RESPONSE = 1031,

        OnTimeGetBalanceRequest = 2000,
        OnTimeGetBalanceResponse = 2001,
        OnTimeValidateNumberRequest = 2010,
        OnTimeValidateNumberResponse = 2011,
        OnTimeTransferMessageRequest = 2020,
        OnTimeTransferMessageResponse = 2021,

        RegisterCustomerRequest = 3000,
        RegisterCustomerResponse = 3001,
        RequestWelcomeMail = 3010,
        RequestWelcomeMailResponse = 3011,

        GetProductsRequest = 4000,
        GetProductsResponse = 4001,
        CreateOrderRequest = 4010,
        CreateOrderResponse = 4011,

        CHECKUP_TEST_REQUEST = 9000,
        CHECKUP_TEST_RESPONSE = 9001
    }

    public enum RequestResultStatus
    {
        Undefined = 0,
        Success = 10,
        PartialSuccess = 11,
        CallerNotIdentified = 20,
        AccessDenied = 30,
        RequestFailed = 90,
        UnknownError = 99
    }
}
