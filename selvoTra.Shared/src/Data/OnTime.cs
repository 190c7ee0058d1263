namespace selvoTra.Data.Shared
{
    /// <summary>
    /// States of the SMS service and of its answers. PID is "customerID:checksum of the licence".
    /// </summary>
    public enum MessageServiceStatusEnum
    {
        Undefined = 0,
        Running = 10,
        Oke = 11,
        ServiceSucceeded = 20,
        ValidLicenseFound = 21,
        MessageSendFailed = 30,
        ServiceLicenseUnverified = 40,
        CredentialsNotConfirmed = 41,
        LicenseError = 42,
        SwitchingDatabase = 80,
        Failure = 90,
        ServiceFailed = 91
    }

    public enum TitleEnum
    {
        None = 0,
        Woman = 1,
        Men = 2
    }
}

namespace selvoTra.Data.Shared.OnTime
{
    public class OnTimeGetBalanceRequest
    {
        public string PID { get; set; }
    }

    public class OnTimeGetBalanceResponse
    {
        public MessageServiceStatusEnum ReturnState { get; set; }
        public int Purchased { get; set; }
        public int Consumed { get; set; }
    }

    public class OnTimeNumberValidationRequest
    {
        public string PID { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class OnTimeNumberValidationResponse
    {
        public MessageServiceStatusEnum ReturnState { get; set; }
        public string NumberNational { get; set; }
    }

    public class OnTimeSendMessageRequest
    {
        public string PID { get; set; }
        public string Recipient { get; set; }
        public string Message { get; set; }
    }

    public class OnTimeSendMessageResponse
    {
        public MessageServiceStatusEnum ReturnState { get; set; }
        public int MessagesAvailable { get; set; }
    }
}

namespace selvoTra.Data.Shared.Orders
{
    using System.Collections.Generic;

    public enum ProductGroupEnum
    {
        Undefined = 0,
        SMS = 10
    }

    public enum ProductTypeEnum
    {
        Undefined = 0,
        SMS = 10,
        StarterPackage = 20
    }

    public class ProductInfo
    {
        public string ProductID { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string Description { get; set; }
        public ProductGroupEnum ProductGroup { get; set; }
        public ProductTypeEnum ProductType { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal VATRate { get; set; }
    }

    public class GetProductsRequest
    {
        public ProductGroupEnum ProductGroup { get; set; }
        public List<ProductTypeEnum> ProductTypes { get; set; }
    }

    public class GetProductsResponse
    {
        public List<ProductInfo> ProductList { get; set; }
    }

    public class OrderDetailItem
    {
        public string ProductID { get; set; }
        public string ProductCode { get; set; }
        public string ProductTitle { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal VAT { get; set; }
    }

    public class CreateOrderRequest
    {
        public string PID { get; set; }
        /// <summary>
        /// Flags of the order's origin, e.g. "AI": order (A) from the registration (I).
        /// </summary>
        public string Additional { get; set; }
        public List<OrderDetailItem> OrderItems { get; set; }
    }

    public class CreateOrderResponse
    {
        public MessageServiceStatusEnum ReturnState { get; set; }
        public string InvoiceLink { get; set; }
        public string PaymentLink { get; set; }
    }
}

namespace selvoTra.Data.Shared.Registration
{
    using System.Collections.Generic;

    public enum RegisterCustomerReturnState
    {
        SuccessNew = 10,
        SuccesClientAndCustomerExist = 11,
        FailMailExist = 20,
        RequestFailed = 90,
        SystemError = 99
    }

    public enum RegistrationAddressTypeEnum
    {
        Shipping = 1,
        Billing = 2
    }

    public enum RegistrationCommunicationTypeEnum
    {
        EMail = 1,
        Phone = 2
    }

    public class RegistrationAddress
    {
        public RegistrationAddressTypeEnum AddressType { get; set; }
        public string Street { get; set; }
        public string HouseNo { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string CountryIso2 { get; set; }
    }

    public class RegistrationCommunication
    {
        public RegistrationCommunicationTypeEnum CommunicationType { get; set; }
        public string Address { get; set; }
    }

    public class RegistrationPerson
    {
        public TitleEnum Title { get; set; }
        public string AcademicTitle { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class RegisterCustomerRequest
    {
        public string Initiator { get; set; }
        public string CompanyName { get; set; }
        public string UStID { get; set; }
        public List<RegistrationAddress> Addresses { get; set; }
        public List<RegistrationCommunication> Communications { get; set; }
        public RegistrationPerson Contact { get; set; }
    }

    public class RegisterCustomerResponse
    {
        public RegisterCustomerReturnState ReturnState { get; set; }
        public bool ConfirmMailResult { get; set; }
        public string CustomerID { get; set; }
        public string LicenseCode { get; set; }
    }

    public class RegistrationWelcomeMailRequest
    {
        public string EMail { get; set; }
    }

    public class RegistrationWelcomeMailResponse
    {
        public bool Send { get; set; }
    }
}
