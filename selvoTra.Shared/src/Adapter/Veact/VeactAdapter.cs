/*
 * Talks to the Veact services through RestSharp. It fetches a client-credentials token using the
 * organization, client ID and secret set on the properties, caches that token, and derives Status
 * and AuthorizationString from it. VerifyAccountData runs a fetch and reports whether it produced
 * a token without errors. The two accessability checks each time one request and turn every
 * outcome into a CheckServerAccessabilityResult instead of throwing. Errors holds the adapter's
 * own codes while the token keeps a list of its own. The datahub check sends the cached token, so
 * a fetch must have run before it.
 */
using Newtonsoft.Json;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Internal;
using RestSharp;
using ServiceStack;
using System;
using System.Net;

namespace selvoTra.Shared.Adapter.Veact
{
    public class VeactAdapter
    {
        #region CONSTANTS
        /// <summary>
        /// Both service addresses come from Helper.ServiceAddress.Get with the named setting and a
        /// fallback, and are looked up again on every access because they are expression-bodied
        /// properties.
        /// </summary>
        private static string ADDRESS_AUTH => Helper.ServiceAddress.Get("SELVOTRA_VEACT_AUTH_URL", "https://accounts.veact.net/v1/oauth2/token");
        private static string ADDRESS_DATA => Helper.ServiceAddress.Get("SELVOTRA_VEACT_DATA_URL", "https://datahub.veact.net");
        private const string ADDRESS_PORTAL = "https://asmc.veact.net";

        /// <summary>
        /// Milliseconds, as RestSharp takes it; applied to the client and to each request alike.
        /// </summary>
        private const int REQUEST_TIMEOUT = 2000;

        #endregion

        #region OnCallData Token-Properties
        /// <summary>
        /// All three must be non-empty, or GetVeactToken drops the cached token without calling the
        /// service.
        /// </summary>
        public string VeactOrganizationID { get; set; }
        public string VeactClientID { get; set; }
        public string VeactClientSecret { get; set; }
        #endregion

        /// <summary>
        /// Adapter-level codes from the token fetch (bad status, exception); Status replaces this
        /// with the token's list when it reports ERROR.
        /// </summary>
        public ErrorData Errors { get; set; } 
        /// <summary>
        /// The cached token's errors; empty while no token has been fetched.
        /// </summary>
        public ErrorData TokenErrors { get => this._currentToken?.Errors ?? new ErrorData(); }
        /// <summary>
        /// Null before the first fetch with complete credentials, and again after a fetch with any
        /// of them missing; otherwise the same object is reused across fetches.
        /// </summary>
        protected VeactToken _currentToken { get; set; }

        /// <summary>
        /// Empty while no token is cached, otherwise the token's type and access token joined by a
        /// space.
        /// </summary>
        public string AuthorizationString { get => this._currentToken?.AuthorizationString ?? string.Empty; }

        #region CONSTRUCTORS
        public VeactAdapter()
        {
            Errors = new ErrorData();
        }
        #endregion

        /// <summary>
        /// A token without errors and ExpiresIn above zero gives ACTIVE, e.g. expires_in 3600; a
        /// token without errors whose expires_in was missing or not numeric (so 0) gives
        /// NOTAUTHORIZED; no token, or a token with errors, gives ERROR.
        /// </summary>
        public AdapterStatus Status
        {
            get
            {
                if (this._currentToken != null && !this._currentToken.HasError)
                {
                    if (this._currentToken.ExpiresIn > 0)
                    {
                        return AdapterStatus.ACTIVE;
                    }
                    return AdapterStatus.NOTAUTHORIZED;
                }
                // Reading Status has a side effect: when a token is cached, its error list is
                // assigned to Errors; with no token, Errors stays as it was.
                this.Errors = this._currentToken?.Errors ?? this.Errors;
                return AdapterStatus.ERROR;
            }
        }

        #region METHODS
        /// <summary>
        /// Clears the adapter's own error list and those of a reused token, so a fetch with
        /// corrected credentials is judged on its own answer.
        /// </summary>
        private void GetVeactToken()
        {
            Errors.Codes.Clear();
            // Missing credentials end the fetch with no token and an empty Errors, so Status then
            // reports ERROR without any code.
            if (string.IsNullOrEmpty(VeactClientID) || string.IsNullOrEmpty(VeactClientSecret) || string.IsNullOrEmpty(VeactOrganizationID))
            {
                _currentToken = null;
                return;
            }

            // A new client and request are built for every fetch; the three form parameters make
            // up the client-credentials grant.
            RestClient client = new RestClient(ADDRESS_AUTH)
            {
                Timeout = REQUEST_TIMEOUT, //2 sekunden sind hier arg lang!
            };
            var request = new RestRequest(Method.POST)
            {
                Timeout = REQUEST_TIMEOUT
            };
            request.AddParameter("grant_type", "client_credentials");
            request.AddParameter("client_id", VeactClientID);
            request.AddParameter("client_secret", VeactClientSecret);

            // The existing token object is reused and only its error list is reset, so fields that
            // a new response leaves out keep their earlier values.
            if (_currentToken == null)
            {
                _currentToken = new VeactToken();
            }
            _currentToken.Errors.Codes.Clear();

            try
            {
                IRestResponse response = client.Execute(request);

                // OK and Accepted parse the body into the token; Unauthorized puts its code on the
                // token, so HasError becomes true; any other status puts NOTOK on the adapter and
                // still parses the body, so a body with an error key also flags the token.
                switch (response?.StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.Accepted:
                        _currentToken.InitializeFromResponse(response.Content);
                        break;
                    case HttpStatusCode.Unauthorized:
                        _currentToken.Errors.Codes.Add(ErrorCodesEnum.VEACT_GETTOKENRESPONSE_UNAUTHORIZED);
                        break;
                    default:
                        Errors.Codes.Add(ErrorCodesEnum.VEACT_GETTOKENRESPONSE_NOTOK);
                        _currentToken.InitializeFromResponse(response.Content); //AUCH bei fehlern versuchen, ggf. ist Errorinformation drin!
                        break;
                }
            }
            catch (Exception)
            {
                // An exception thrown here is recorded on the adapter's list only, not on the
                // token's.
                Errors.Codes.Add(ErrorCodesEnum.VEACT_GETTOKENFAILED);
            }
        }

        /// <summary>
        /// Fetches a fresh token and sets CheckAccountResult only if a token exists with no errors;
        /// CheckOrganisationIDResult is set true whenever the fetch returns.
        /// </summary>
        public VeactVerifyAccountResult VerifyAccountData()
        {
            VeactVerifyAccountResult accountresult = new VeactVerifyAccountResult();

            GetVeactToken();
            if(_currentToken != null && !_currentToken.HasError) //Test nach Veact-Login
            {
                accountresult.CheckAccountResult        = true;
            }
            accountresult.CheckOrganisationIDResult = true;
            return accountresult;
        }

        /// <summary>
        /// Times one token request sent with fixed credentials instead of the configured ones; any
        /// answer that Execute returns without throwing counts as reachable, whatever its status or
        /// body.
        /// </summary>
        public CheckServerAccessabilityResult CheckAccountServerAccessability()
        {
            RestClient client = new RestClient(ADDRESS_AUTH)
            {
                Timeout                 = REQUEST_TIMEOUT, //2 sekunden sind hier arg lang!
                ThrowOnAnyError = true
            };
           
            var request = new RestRequest(Method.POST)
            {
                Timeout = REQUEST_TIMEOUT
            };

            request.AddParameter("grant_type", "client_credentials");
            request.AddParameter("client_id", "YOUR_CLIENT_ID");       //nur zum testen muss ja nicht zwingend "richtig sein"
            request.AddParameter("client_secret", "YOUR_CLIENT_SECRET");    //auch zum testen

            // The placeholder response is parsed into a token of its own, so the cached token
            // stays as it is.
            var token = new VeactToken();

            // The stopwatch spans only Execute; if Execute throws, it is never stopped, so the
            // catch blocks read the time elapsed up to that moment.
            var timer = new System.Diagnostics.Stopwatch();
            try
            {
                timer.Start();
                IRestResponse response = client.Execute(request);
                timer.Stop();

                // The parsed token is thrown away, so a parsing problem never changes the result.
                token.InitializeFromResponse(response.Content);
                return new CheckServerAccessabilityResult() { Success = true, TimeElapsed = timer.ElapsedMilliseconds };
            }
            catch (WebException e)
            {
                // Catches go from most specific to least: WebException and the general case report
                // StatusCode 0, and only ServiceStack's WebServiceException carries the HTTP
                // status and the response body.
                return new CheckServerAccessabilityResult()
                {
                    Success = false,
                    TimeElapsed = timer.ElapsedMilliseconds,
                    StatusCode = 0,
                    StatusDescription = e.Message,
                    Message = e.Message, 
                    StackTrace = e.StackTrace
                };
            }
            catch (WebServiceException e)
            {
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
                return new CheckServerAccessabilityResult()
                {
                    Success           = false,
                    TimeElapsed       = timer.ElapsedMilliseconds,
                    StatusCode        = 0,
                    StatusDescription = e.Message,
                    Message           = e.Message,
                    StackTrace        = e.StackTrace,
                    ExceptionType     = e.GetType().ToString()
                };
            }
        }

        /// <summary>
        /// Sends one GET with the cached token, so VerifyAccountData must have cached a token
        /// before this runs; reports success when Execute returns without an ErrorException.
        /// </summary>
        public CheckServerAccessabilityResult CheckDatahubAccessability()
        {
            var timer = new System.Diagnostics.Stopwatch();

            RestClient client = new RestClient(ADDRESS_DATA + "/dealership/customers") {
                Timeout = REQUEST_TIMEOUT, //2 sekunden sind hier arg lang!
                ThrowOnAnyError = true
            };

            var request = new RestRequest(Method.GET)
            {
                Timeout = REQUEST_TIMEOUT
            };

            // The bare AccessToken is sent, without the type prefix that AuthorizationString adds.
            request.AddHeader("authorization", this._currentToken.AccessToken);
            request.AddParameter("phone", "+4917800000000"); //Dummytest

            try
            {
                timer.Start();
                IRestResponse response = client.Execute(request);
                timer.Stop();
                // RestSharp can store a failure on the response instead of throwing; that case
                // fills the same fields as the WebException catch below, reading the body through
                // GetResponseBody.
                if (response.ErrorException != null)
                {
                    return new CheckServerAccessabilityResult()
                    {
                        Success         = false,                        
                        StatusCode      = 0,
                        StatusDescription = "Fehler bei Datahub-Anfrage. Grund: " + response.ErrorException.Message,
                        Message         = response.ErrorException.Message,
                        ResponseBody    = response.ErrorException.GetResponseBody(),
                        ExceptionType   = response.ErrorException.GetType().ToString(),
                        TimeElapsed     = timer.ElapsedMilliseconds,
                        StackTrace      = response.ErrorException.StackTrace
                    };
                }
                return new CheckServerAccessabilityResult() { Success = true, TimeElapsed = timer.ElapsedMilliseconds };
            }
            catch (WebException e)
            {
                timer.Stop();
                return new CheckServerAccessabilityResult()
                {
                    Success         = false,
                    StatusCode      = 0,
                    StatusDescription = "Fehler bei Datahub-Anfrage. Grund: "   + e.Message,
                    Message         = e.Message,
                    ResponseBody    = e.GetResponseBody(),
                    ExceptionType   = e.GetType().ToString(),
                    TimeElapsed     = timer.ElapsedMilliseconds,
                    StackTrace      = e.StackTrace
                };
            }
            catch (WebServiceException e)
            {
                // Unlike the other catches, this one leaves the stopwatch running, so TimeElapsed
                // is read while it still runs.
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
                timer.Stop();
                return new CheckServerAccessabilityResult()
                {
                    Success             = false,
                    StatusCode          = 0,
                    StatusDescription   = "Fehler beim Holen des Veact-Token.",
                    ExceptionType       = e.GetType().ToString(),
                    TimeElapsed         = timer.ElapsedMilliseconds,
                    StackTrace          = e.StackTrace
                };
            }
        }
        
        #endregion
    }
}
