/*
 * Handles every exchange with the remote data service through one envelope pattern. Each service
 * call serializes a typed request to JSON and puts it in a DataServiceMessage's Data field with a
 * request MessageType. It then posts the message with a new JsonServiceClient and deserializes
 * Data only when the reply carries the matching response type. Credentials sit in CustomerID and
 * LicenseCode, and PID is derived from them for the messaging calls. CurrentCustomerState is
 * written by GetCustomerState and by GetMessageBalance. The network exchange and parsing sit
 * inside try blocks, which turn exceptions into fallback values such as null, 0, an empty list or
 * a failure state.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using ServiceStack;
using selvoTra.Data.Shared;
using selvoTra.Data.Shared.OnTime;
using selvoTra.Data.Shared.Orders;
using selvoTra.Data.Shared.Registration;

namespace selvoTra.OnTime.Communication
{
    /// <summary>
    /// Outcome of SendMessage. The constructor's defaults equal the failure value SendMessage
    /// returns, so a fresh instance reads as a failed send with no messages left.
    /// </summary>
    public class SendMessageResult
    {
        public bool Success { get; set; }
        public int MessagesLeft { get; set; }
        public SendMessageResult()
        {
            Success = false;
            MessagesLeft = 0;
        }
    }
    public class DataServiceManager
    {
        /// <summary>
        /// Expression-bodied, so it is evaluated again on every access, and each request builds its
        /// client from the current value.
        /// </summary>
        public static string URL => selvoTra.Shared.Helper.ServiceAddress.Get("SELVOTRA_SMSSERVICE_URL", "https://dataservice.sms-connector.example");

        public string CustomerID { get; set; }
        public string LicenseCode { get; set; }

        /// <summary>
        /// Identity sent with the validation, send and balance requests: the customer ID, a colon,
        /// then the checksum of LicenseCode rather than the code itself. With a null LicenseCode
        /// the conditional yields null, which string concatenation treats as empty, so CustomerID
        /// "C1" gives "C1:".
        /// </summary>
        public string PID
        {
            get
            {
                return CustomerID + ":" + (LicenseCode == null ? null : SecurityHelper.CreateCheckSum(LicenseCode));
            }
        }

        /// <summary>
        /// Set by GetCustomerState, which stores Error when the license call throws. Also set by
        /// GetMessageBalance, which leaves it unchanged when the call throws or the reply type does
        /// not match.
        /// </summary>
        public VerifyResultStateEnum CurrentCustomerState { get; set; }

        /// <summary>
        /// Requests the balance only to read the service's ReturnState. Any reply that is not a
        /// balance response, and any exception, yields ServiceFailed.
        /// </summary>
        public MessageServiceStatusEnum CheckServiceStatus()
        {
            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);

                var requestData = new DataServiceMessage()
                {
                    MessageType = DataServiceMessageTypes.OnTimeGetBalanceRequest,
                    Data = JsonConvert.SerializeObject(new OnTimeGetBalanceRequest()
                    {
                        PID = CustomerID + ":" + LicenseCode,
                    })
                };

                var result = client.Post<DataServiceMessage>(requestData);
                if (result.MessageType == DataServiceMessageTypes.OnTimeGetBalanceResponse)
                {
                    var responseData = JsonConvert.
                        DeserializeObject<OnTimeGetBalanceResponse>(result.Data);
                    return responseData.ReturnState;
                }
            }
            catch(Exception e)
            {
            }
            return MessageServiceStatusEnum.ServiceFailed;

        }
        /// <summary>
        /// Sends the customer ID with a checksum of the license and translates the service's
        /// LicenseCheckStates into VerifyResultStateEnum. The result stays Undefined when the reply
        /// type does not match or the state has no case. An exception yields Error, which is
        /// distinct from the Failed used for the Unknown and Failed states.
        /// </summary>
        public VerifyResultStateEnum CheckLicense(string customerID, string license)
        {
            VerifyResultStateEnum result = VerifyResultStateEnum.Undefined;
            // Built before the try block, so an exception while hashing or serializing reaches the
            // caller instead of becoming Error.
            var requestData = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.LicenseCheckRequest,
                Data = JsonConvert.SerializeObject(new LicenseCheckRequestData()
                {
                    CustomerID = customerID,
                    LicenseCode = SecurityHelper.CreateCheckSum(license),
                    Lines = 0,
                    CheckSum = string.Empty,
                })
            };
            try
            {
                var client = new JsonServiceClient(URL);
                var response = client.Post<DataServiceMessage>(requestData);
                if (response.MessageType == DataServiceMessageTypes.LicenseCheckResponse)
                {
                    var responseData = JsonConvert.
                        DeserializeObject<LicenseCheckResponseData>(response.Data);

                    // Example: a Blocked check state maps to Blocked, WrongLicense to Invalid, and
                    // Defect to Interested.
                    switch (responseData.CheckState)
                    {

                        case LicenseCheckStates.Ok:
                            result = VerifyResultStateEnum.Verified;
                            break;
                        case LicenseCheckStates.Defect:
                            result = VerifyResultStateEnum.Interested;
                            break;
                        case LicenseCheckStates.Blocked:
                            result = VerifyResultStateEnum.Blocked;
                            break;
                        case LicenseCheckStates.Unknown:
                        case LicenseCheckStates.Failed:
                            result = VerifyResultStateEnum.Failed;
                            break;
                        case LicenseCheckStates.WrongLicense:
                            result = VerifyResultStateEnum.Invalid;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                result = VerifyResultStateEnum.Error;
            }
            return result;
        }
        /// <summary>
        /// Runs CheckLicense with the stored credentials and keeps the outcome in
        /// CurrentCustomerState. It passes the raw LicenseCode, which CheckLicense hashes itself.
        /// </summary>
        public void GetCustomerState()
        {
            CurrentCustomerState = CheckLicense(CustomerID, LicenseCode);
        }

        /// <summary>
        /// Returns the national form of the number only when the service reports success;
        /// otherwise, or on any error, it returns null, so callers must test for null.
        /// </summary>
        public string ValidateNumber(string number)
        {
            string result = null;

            // Uses the PID property, so the number is validated under the checksum-based identity.
            var requestData = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.OnTimeValidateNumberRequest,
                Data = JsonConvert.SerializeObject(new OnTimeNumberValidationRequest()
                {
                    PID = PID,
                    PhoneNumber = number,
                })
            };

            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);

                var response = client.Post<DataServiceMessage>(requestData);
                if (response.MessageType == DataServiceMessageTypes.OnTimeValidateNumberResponse)
                {
                    var responseData = JsonConvert.
                        DeserializeObject<OnTimeNumberValidationResponse>(response.Data);
                    if (responseData.ReturnState == MessageServiceStatusEnum.ServiceSucceeded)
                    {
                        result = responseData.NumberNational;
                    }

                }
            }
            catch (Exception e)
            {
            }
            return result;
        }

        /// <summary>
        /// Sends the recipient and text under PID. messageData is dereferenced before the try
        /// block, so a null argument throws to the caller.
        /// </summary>
        public SendMessageResult SendMessage(ShortMessageData messageData)
        {
            var requestData = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.OnTimeTransferMessageRequest,
                Data = JsonConvert.SerializeObject(new OnTimeSendMessageRequest()
                {
                    PID = PID,
                    Recipient = messageData.Receipient,
                    Message = messageData.Message,
                })
            };

            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);
                var result = client.Post<DataServiceMessage>(requestData);
                if (result.MessageType == DataServiceMessageTypes.OnTimeTransferMessageResponse)
                {
                    var responseData = JsonConvert.
                        DeserializeObject<OnTimeSendMessageResponse>(result.Data);
                    // MessagesLeft comes from the service's MessagesAvailable count. Every
                    // ReturnState outside the listed cases falls through to the failure result
                    // below.
                    switch (responseData.ReturnState)
                    {
                        case MessageServiceStatusEnum.ServiceSucceeded:
                        case MessageServiceStatusEnum.MessageSendFailed:
                            return new SendMessageResult()
                            {
                                Success = true,
                                MessagesLeft = responseData.MessagesAvailable,
                            };
                    }
                }
            }
            catch (Exception e)
            {
            }

            // Reached on a mismatched reply type, an unlisted ReturnState, or a caught exception.
            return new SendMessageResult()
            {
                Success = false,
                MessagesLeft = 0,
            };
        }

        /// <summary>
        /// Returns the remaining message count as Purchased minus Consumed: 500 purchased and 120
        /// consumed give 380. It also records the customer state from the same reply. An unverified
        /// license sets Interested and any other non-success state sets Blocked. Those cases, like
        /// a caught exception, return 0, so a result of 0 alone does not tell an empty balance from
        /// a failure.
        /// </summary>
        public int GetMessageBalance()
        {
            var requestData = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.OnTimeGetBalanceRequest,
                Data = JsonConvert.SerializeObject(new OnTimeGetBalanceRequest()
                {
                    PID = PID,
                })
            };

            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);

                var result = client.Post<DataServiceMessage>(requestData);
                if (result.MessageType == DataServiceMessageTypes.OnTimeGetBalanceResponse)
                {
                    var responseData = JsonConvert.
                        DeserializeObject<OnTimeGetBalanceResponse>(result.Data);
                    switch (responseData.ReturnState)
                    {
                        case MessageServiceStatusEnum.ServiceSucceeded:
                            CurrentCustomerState = VerifyResultStateEnum.Verified;
                            return responseData.Purchased - responseData.Consumed;

                        case MessageServiceStatusEnum.ServiceLicenseUnverified:
                            CurrentCustomerState = VerifyResultStateEnum.Interested;
                            break;
                        default:
                            CurrentCustomerState = VerifyResultStateEnum.Blocked;
                            break;
                    }


                }
            }
            catch (Exception e)
            {
            }
            return 0;
        }


        /// <summary>
        /// Forwards the caller's request unchanged inside the envelope and hands back the service's
        /// response. Null means no matching response arrived, which RegistrationManager turns into
        /// RequestFailed.
        /// </summary>
        public RegisterCustomerResponse RegisterCustomer(RegisterCustomerRequest requestData)
        {
            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);
                var result = client.Post<DataServiceMessage>(new DataServiceMessage()
                {
                    MessageType = DataServiceMessageTypes.RegisterCustomerRequest,
                    Data = JsonConvert.SerializeObject(requestData)
                });
                if (result.MessageType == DataServiceMessageTypes.RegisterCustomerResponse)
                {
                    var responseData = JsonConvert.DeserializeObject<RegisterCustomerResponse>(result.Data);
                    return responseData;
                }
            }
            catch(Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Same envelope pattern as RegisterCustomer. It sends the RequestWelcomeMail type, accepts
        /// only RequestWelcomeMailResponse and returns null otherwise.
        /// </summary>
        public RegistrationWelcomeMailResponse RequestWelcomeMail(RegistrationWelcomeMailRequest requestData)
        {
            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);
                var result = client.Post<DataServiceMessage>(new DataServiceMessage()
                {
                    MessageType = DataServiceMessageTypes.RequestWelcomeMail,
                    Data = JsonConvert.SerializeObject(requestData)
                });
                if (result.MessageType == DataServiceMessageTypes.RequestWelcomeMailResponse)
                {
                    var responseData = JsonConvert.DeserializeObject<RegistrationWelcomeMailResponse>(result.Data);
                    return responseData;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Always asks for the SMS product group, narrowed to the one given product type. On a
        /// mismatched reply or a caught exception it returns an empty list instead of null.
        /// </summary>
        public List<ProductInfo> GetProductList(ProductTypeEnum productType)
        {
            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);
                var result = client.Post<DataServiceMessage>(new DataServiceMessage()
                {
                    MessageType = DataServiceMessageTypes.GetProductsRequest,
                    Data = JsonConvert.SerializeObject(new GetProductsRequest()
                    {
                        ProductGroup = ProductGroupEnum.SMS,
                        ProductTypes = new List<ProductTypeEnum>() { productType },
                    })
                });
                if (result.MessageType == DataServiceMessageTypes.GetProductsResponse)
                {
                    var responseData = JsonConvert.DeserializeObject<GetProductsResponse>(result.Data);
                    return responseData.ProductList;
                }

            }
            catch (Exception e)
            {
            }
            return new List<ProductInfo>();
        }

        /// <summary>
        /// Passes the order request through as-is. Null signals a mismatched reply type or a caught
        /// exception.
        /// </summary>
        public CreateOrderResponse CreateOrder(CreateOrderRequest requestData)
        {
            try
            {
                var client = new JsonServiceClient(DataServiceManager.URL);
                var result = client.Post<DataServiceMessage>(new DataServiceMessage()
                {
                    MessageType = DataServiceMessageTypes.CreateOrderRequest,
                    Data = JsonConvert.SerializeObject(requestData)
                });
                if (result.MessageType == DataServiceMessageTypes.CreateOrderResponse)
                {
                    var responseData = JsonConvert.DeserializeObject<CreateOrderResponse>(result.Data);
                    return responseData;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }
    }

    /// <summary>
    /// Input to SendMessage, which copies only Receipient and Message into its request.
    /// </summary>
    public class ShortMessageData
    {
        public string Sender { get; set; }
        public string Receipient { get; set; }
        public string Message { get; set; }
    }
}
