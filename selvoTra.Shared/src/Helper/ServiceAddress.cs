using System;

namespace selvoTra.Shared.Helper
{
    /// <summary>
    /// Service addresses are settings: an environment variable of the given name overrides the
    /// built-in address.
    /// </summary>
    public static class ServiceAddress
    {
        public static string Get(string settingName, string builtInAddress)
        {
            string value = Environment.GetEnvironmentVariable(settingName);
            return string.IsNullOrEmpty(value) ? builtInAddress : value;
        }
    }
}
