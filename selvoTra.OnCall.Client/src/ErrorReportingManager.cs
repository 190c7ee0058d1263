using selvoTra.Data.Shared;
using selvoTra.Shared;
using selvoTra.Shared.Internal;
using selvoTra.Shared.Adapter.OnCallProxy;
using System;
using System.Security.Principal;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// Managed die Fehler und versendet diese auf Anforderung an selvoTra
    /// </summary>
    public static class ErrorReportingManager
    {

        public static void ReportError(string msg)
        {
           
        }
        
        /// <summary>
        /// Versendet den Fehlerreport an selvoTra
        /// </summary>
        /// <param name="error">zuversendende Fehlerinformationen</param>
        public static void ReportError(ErrorData error)
        {
            ReportError(error, false);
        }

        /// <summary>
        /// MainForm.Self and its ClientConfiguration must be set before this runs. Each call gets a
        /// fresh UTC timestamp and the current assembly versions.
        /// </summary>
        public static void ReportError(ErrorData error, bool silenceMode)
        {
            //build requestmessage
            var reportErrorRequest = new ClientErrorRequest()
            {
                ID = error.ID.ToString(),
                CID = MainForm.Self.ClientConfiguration.OnCallData.CustomerID,
                CUH = SecurityHelper.CreateCheckSum(WindowsIdentity.GetCurrent().Name),  // 'USERNAME' - nur für diesesn Usecase nutze ich die Identität des aktuellen Benutzers ... 
                ErrorCodes = error.GetCodeList,
                TimeStamp = DateTime.UtcNow,
                SupportResponseMail = MainForm.Self.ClientConfiguration.Logging.ReportErrors.SupportResponseEmail,
                Versions = ClientHelper.GetClientVersions()
            };
            
            if (silenceMode)
            {
                //only an error of the selvoTra - could be ignored for end user
                reportErrorRequest.ActionType = 2;      // 2 == Silence CALL
                // In silent mode the report goes out at once and the result of SendError is
                // discarded. Otherwise the form is shown without blocking and this method returns.
                SendError(reportErrorRequest);
                return;
            }
            else
            {
                //Show the error to end user, give a feedback and let him to decide -> after his decision -> send error report
                var form = new ReportErrorForm
                {
                    ReportData = reportErrorRequest
                };
                form.Show();
            }            
        }

        /// <summary>
        /// Returns the adapter's send result. A new adapter is created for each report.
        /// </summary>
        public static bool SendError(ClientErrorRequest errorRequest)
        {
            var errorReportingAdapter = new OnCallProxyAdapter();
            return errorReportingAdapter.SendErrorReport(errorRequest);
        }

    }
}
