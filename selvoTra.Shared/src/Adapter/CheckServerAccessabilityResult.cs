/*
 * Carries the outcome of a server reachability check as plain settable values: a success flag,
 * status code and description, response body, exception message, stack trace and type, and elapsed
 * time. It has no defaults and no logic.
 */
namespace selvoTra.Shared.Adapter
{
    public class CheckServerAccessabilityResult
    {
        public bool Success
        {
            get; set;
        }

        public int StatusCode
        {
            get; set;
        }

        public string StatusDescription
        {
            get; set;
        }

        public string ResponseBody
        {
            get; set;
        }

        public string Message
        {
            get; set;
        }

        public string StackTrace
        {
            get; set;
        }

        public long TimeElapsed
        {
            get; set;
        }

        public string ExceptionType
        {
            get; set;
        }
    }
}
