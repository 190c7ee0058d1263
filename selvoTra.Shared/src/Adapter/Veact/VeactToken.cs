/*
 * Holds the token answer from the Veact auth service together with the error codes collected while
 * reading it. InitializeFromResponse reads a flat JSON object into the fields and appends codes
 * instead of throwing, so HasError shows whether any code was added; the caller clears Errors
 * before each fetch.
 */
using Newtonsoft.Json;
using selvoTra.Shared.Internal;
using System;
using System.Collections.Generic;

namespace selvoTra.Shared.Adapter.Veact
{
    public class VeactToken
    {
        public string TokenType { get; set; } 
        public string AccessToken { get; set; }
        public int ExpiresIn { get; set; }
        public string RefreshToken { get; set; }

        public bool HasError { get => this.Errors.Codes.Count > 0; }

        /// <summary>
        /// Marked obsolete with the error flag, so any use fails to compile.
        /// </summary>
        [Obsolete("Bitte auf Error umstellen", true)]
        public string ErrorMessage { get; set; }

        public ErrorData Errors { get; set; }
        /// <summary>
        /// "Keine" when there are no codes, otherwise the codes joined by commas.
        /// </summary>
        public string ErrorsAsList { get => this.Errors.Count <= 0 ? "Keine" : this.Errors.GetCodeListAsString(","); }
       
        public VeactToken()
        {
            this.Errors = new ErrorData();
        }

        /// <summary>
        /// Bearer and abc give "Bearer abc"; before any response both parts are null and the result
        /// is a single space.
        /// </summary>
        public string AuthorizationString { get => $"{TokenType} {AccessToken}"; }

        public void InitializeFromResponse(string response)
        {
            try
            {
                if (string.IsNullOrEmpty(response))
                {
                    Errors.Codes.Add(ErrorCodesEnum.VEACT_INVALIDTOKEN_RESPONSEISEMPTY);
                    return;
                }

                // Every value is read as a string; a nested object or array throws, and a literal
                // null leaves json null so the loop throws, both ending as
                // VEACT_INVALIDTOKENRESPONSE.
                var json = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
                foreach (var keyValue in json)
                {
                    // Keys match regardless of case through ToLower; unknown keys are skipped.
                    switch (keyValue.Key.ToLower())
                    {
                        // An error key counts whatever its value, and the remaining keys are still
                        // read.
                        case "error":
                            this.Errors.Codes.Add(ErrorCodesEnum.VEACT_GETTOKENFAILED);
                            break;
                        case "token_type":
                            this.TokenType = keyValue.Value;
                            break;
                        case "access_token":
                            this.AccessToken = keyValue.Value;
                            break;
                        case "expires_in":
                            // "3600" gives 3600; a non-numeric value gives 0, which Status treats
                            // as not authorized.
                            this.ExpiresIn = int.TryParse(keyValue.Value, out int re) ? re : 0;
                            break;
                        case "refresh_token":
                            this.RefreshToken = keyValue.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                Errors.Codes.Add(ErrorCodesEnum.VEACT_INVALIDTOKENRESPONSE);
            }
        }

    }
}
