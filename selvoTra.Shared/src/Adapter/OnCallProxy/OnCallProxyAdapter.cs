/*
 * Sends typed requests to an on-call proxy data service and turns the replies into results for the
 * caller. Each public method wraps its payload as JSON in the Data field of a DataServiceMessage,
 * together with a message type and ClientVersionInfo. It posts the message through a fresh
 * ServiceStack JsonServiceClient, checks the reply's MessageType and deserializes the reply's
 * Data. The settable properties are the only state the calls share, so the caller sets them before
 * calling. Failures inside each method's try block come back as status values, booleans or result
 * objects instead of exceptions.
 */
using Newtonsoft.Json;
using selvoTra.Data.Shared;
using selvoTra.Data.Shared.OnCall;
using selvoTra.Shared.Communication;
using ServiceStack;
using System;

namespace selvoTra.Shared.Adapter.OnCallProxy
{
    /// <summary>
    /// Every call builds a new ServiceStack client and falls back to the built-in address when no
    /// URL was given.
    /// </summary>
    public class OnCallProxyAdapter
    {
        /// <summary>
        /// This is an expression-bodied property, so Helper.ServiceAddress.Get runs again with the
        /// setting name and default on every read instead of once per instance.
        /// </summary>
        private static string PROXYADDRESS => Helper.ServiceAddress.Get("SELVOTRA_ONCALLPROXY_URL", "https://dataservice.vendor.example/");
        /// <summary>
        /// 3000 ms, used by all calls except VerifyAccount and the accessibility check.
        /// </summary>
        private readonly TimeSpan TIMEOUT = new TimeSpan(0, 0, 0, 0, 3000);

        /// <summary>
        /// CustomerID and LicenseCode are read only by the parameterless VerifyAccount, so they
        /// must be set before that overload is called.
        /// </summary>
        public string CustomerID { get; set; }
        public string LicenseCode { get; set; }
        /// <summary>
        /// Sent as Version in every request. VerifyAccount and CheckServerAccessibility replace
        /// null with an empty string, while the other three methods pass it on unchanged.
        /// </summary>
        public string ClientVersionInfo { get; set; }
        /// <summary>
        /// Set only through the constructor. An empty string falls back to PROXYADDRESS just as
        /// null does, because every call tests it with string.IsNullOrEmpty.
        /// </summary>
        private string DataServiceURL { get; set; }

        /// <summary>
        /// A null URL makes every call use PROXYADDRESS.
        /// </summary>
        public OnCallProxyAdapter() : this(null) { }

        public OnCallProxyAdapter(string url)
        {
            DataServiceURL = url;
        }

        public VerifyResultStatus VerifyAccount()
        {
            return VerifyAccount(CustomerID, LicenseCode);
        }

        /// <summary>
        /// Returns UNDEFINED when the response has another message type or an unlisted check state,
        /// ERROR when anything throws.
        /// </summary>
        public VerifyResultStatus VerifyAccount(string customerID, string license)
        {
            VerifyResultStatus result = VerifyResultStatus.UNDEFINED;
            // The licence is sent only as a checksum; an absent version is sent as an empty
            // string.
            DataServiceMessage request = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.LicenseCheckRequest,
                Version = ClientVersionInfo ?? string.Empty,
                Data = JsonConvert.SerializeObject(new LicenseCheckRequestData()
                {
                    CustomerID = customerID,
                    LicenseCode = SecurityHelper.CreateCheckSum(license),
                    Lines = 0,      //Wird derzeit hier nicht verwendet (in der Anfrage)
                    CheckSum = string.Empty
                })
            };

            // Only the post and the reading of the reply are guarded. Building the request,
            // including the checksum and the JSON serialization, happens before the try, so an
            // exception there reaches the caller.
            try
            {
                // No Timeout is set here, so the client default applies instead of TIMEOUT.
                DataServiceMessage response = new JsonServiceClient(string.IsNullOrEmpty(DataServiceURL) ? PROXYADDRESS : DataServiceURL)
                    .Post<DataServiceMessage>(request);

                if (response.MessageType == DataServiceMessageTypes.LicenseCheckResponse)
                {
                    // A null Data value deserializes to null, and the switch then throws into the
                    // ERROR branch.
                    LicenseCheckResponseData licenseResult = JsonConvert.DeserializeObject<LicenseCheckResponseData>(response.Data);

                    // For example, CheckState WrongLicense yields INVALID. Unknown and Failed both
                    // map to FAILED, so callers cannot tell those two states apart.
                    switch (licenseResult.CheckState)
                    {
                        case LicenseCheckStates.Ok:
                            result = VerifyResultStatus.VERIFIED;
                            break;
                        case LicenseCheckStates.Blocked:
                            result = VerifyResultStatus.BLOCKED;
                            break;
                        case LicenseCheckStates.WrongLicense:
                            result = VerifyResultStatus.INVALID;
                            break;
                        case LicenseCheckStates.Unknown:
                        case LicenseCheckStates.Failed:
                            result = VerifyResultStatus.FAILED;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // A transport failure and an unreadable reply both end up here, so ERROR does not
                // say which step failed.
                result = VerifyResultStatus.ERROR;
            }
            return result;
        }


        /// <summary>
        ///  Liefert Daten zur angegeben Telefonnummer
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        public ProxyDataResponse RequestCustomerData(ProxyDataRequest requestData)
        {
            // Serialization happens outside the try, so an exception from serializing requestData
            // goes to the caller and is not turned into a failed response.
            DataServiceMessage request = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.CUSTOMERDATA_REQUEST,
                Version = ClientVersionInfo,
                Data = JsonConvert.SerializeObject(requestData)
            };

            try
            {
                // Any failure, including a wrong reply type, yields a response with Status ERROR
                // rather than an exception.
                DataServiceMessage response = new JsonServiceClient(string.IsNullOrEmpty(DataServiceURL) ? PROXYADDRESS : DataServiceURL)
                {
                    Timeout = TIMEOUT
                }.Post<DataServiceMessage>(request);

                if (response.MessageType == DataServiceMessageTypes.CUSTOMERDATA_RESPONSE)
                {
                    // The deserialized object is returned exactly as the service sent it, so its
                    // Status comes from the reply and not from this adapter.
                    return JsonConvert.DeserializeObject<ProxyDataResponse>(response.Data);
                }
                else
                {
                    // Only Status is set and every other field keeps its default.
                    return new ProxyDataResponse()
                    {
                        Status = RequestResultStatus.RequestFailed
                    };
                }
            }
            catch (Exception)
            {
                // This has the same shape as the wrong-type result, so a caller cannot tell a
                // transport failure from an unexpected reply type.
                return new ProxyDataResponse()
                {
                    Status = RequestResultStatus.RequestFailed
                };
            }
        }

        /// <summary>
        /// True only when the service replies with the matching type and status OK.
        /// </summary>
        public bool SendErrorReport(ClientErrorRequest requestData)
        {
            DataServiceMessage request = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.CLIENTERROR_REQUEST,
                Version = ClientVersionInfo,
                Data = JsonConvert.SerializeObject(requestData)
            };

            try
            {
                DataServiceMessage response = new JsonServiceClient(string.IsNullOrEmpty(DataServiceURL) ? PROXYADDRESS : DataServiceURL)
                {
                    Timeout = TIMEOUT
                }.Post<DataServiceMessage>(request);

                if (response.MessageType == DataServiceMessageTypes.CLIENTERROR_RESPONSE)
                {
                    ClientErrorResponse dataResponse = JsonConvert.DeserializeObject<ClientErrorResponse>(response.Data);

                    // The null-conditional operator turns a null deserialized object into false
                    // instead of an exception, and any status other than Success also gives false.
                    return dataResponse?.Status == RequestResultStatus.Success;
                }

                // A reply of any other message type is treated as not delivered.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fire and forget; the reply and every exception are discarded.
        /// </summary>
        public void SendTrackingData(ClientTrackingRequest requestData)
        {
            DataServiceMessage request = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.TRACKINGDATA_REQUEST,
                Version = ClientVersionInfo,
                Data = JsonConvert.SerializeObject(requestData)
            };

            try
            {
                // The reply is not stored, so its message type and content are never checked.
                new JsonServiceClient(string.IsNullOrEmpty(DataServiceURL) ? PROXYADDRESS : DataServiceURL)
                {
                    Timeout = TIMEOUT
                }.Post<DataServiceMessage>(request);
            }
            catch (Exception)
            {
                // Absichtlich ohne Ergebnis
            }
        }

        /// <summary>
        /// Uses a tighter 2500 ms timeout; a reply of the wrong type counts as failure with the
        /// elapsed time kept.
        /// </summary>
        public CheckServerAccessabilityResult CheckServerAccessibility()
        {
            // The stopwatch is created before the try so every catch block can read it. If
            // building the client throws before Start, TimeElapsed reports 0.
            var timer = new System.Diagnostics.Stopwatch();
            DataServiceMessage request = new DataServiceMessage()
            {
                MessageType = DataServiceMessageTypes.CHECKUP_TEST_REQUEST,
                Version = ClientVersionInfo ?? string.Empty,
                Data = JsonConvert.SerializeObject(new CheckupTestRequest())
            };
            try
            {
                JsonServiceClient client = new JsonServiceClient(string.IsNullOrEmpty(DataServiceURL) ? PROXYADDRESS : DataServiceURL)
                {
                    Timeout = new TimeSpan(0, 0, 0, 0, 2500)
                };

                // Only the Post is timed, not building the client. If Post throws, Stop is
                // skipped, but ElapsedMilliseconds still reads the running time at the moment the
                // result is built.
                timer.Start();
                DataServiceMessage response = client.Post<DataServiceMessage>(request);
                timer.Stop();

                if(response.MessageType == DataServiceMessageTypes.CHECKUP_TEST_RESPONSE)
                {
                    return new CheckServerAccessabilityResult() { Success = true, TimeElapsed = timer.ElapsedMilliseconds };
                }
                // StatusCode 0 marks that no HTTP status was taken from the reply, even though the
                // server did answer.
                return new CheckServerAccessabilityResult()
                {
                    Success             = false,
                    TimeElapsed         = timer.ElapsedMilliseconds, 
                    StatusCode          = 0, 
                    StatusDescription   = "Ungültiger Nachrichtentyp."
                };
            }
            catch (System.Net.WebException e)
            {
                // A WebException here comes from the transport layer, so no HTTP status is read,
                // and the exception message fills both StatusDescription and Message.
                return new CheckServerAccessabilityResult()
                {
                    Success             = false,
                    TimeElapsed         = timer.ElapsedMilliseconds,
                    StatusCode          = 0,
                    StatusDescription   = e.Message,
                    Message             = e.Message,
                    StackTrace          = e.StackTrace
                };
            }
            catch (WebServiceException e)
            {
                // ServiceStack's WebServiceException carries the HTTP status and response body, so
                // only this branch fills StatusCode from the server and sets ResponseBody.
                return new CheckServerAccessabilityResult()
                {
                    Success             = false,
                    TimeElapsed         = timer.ElapsedMilliseconds,
                    StatusCode          = e.StatusCode,
                    StatusDescription   = e.StatusDescription,
                    Message             = e.Message,
                    ResponseBody        = e.ResponseBody,
                    StackTrace          = e.StackTrace
                };
            }
            catch (Exception e)
            {
                // This catch must stay after the two specific ones, or it would take their cases.
                // It is also the only branch that records ExceptionType, so that field is set only
                // when neither specific type matched.
                return new CheckServerAccessabilityResult()
                {
                    Success             = false,
                    TimeElapsed         = timer.ElapsedMilliseconds,
                    StatusCode          = 0,
                    StatusDescription   = e.Message,
                    Message             = e.Message,
                    StackTrace          = e.StackTrace,
                    ExceptionType       = e.GetType().ToString()
                };
            }
        }
    }
}
