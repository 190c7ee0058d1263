/*
 * Extension methods that convert a string to and from Base64 through ASCII, so characters outside
 * ASCII do not survive the round trip.
 */
using System;
using System.Text;

namespace selvoTra.Shared.Helper
{
    public static class Base64Helper
    {
        public static string ToBase64(this string content)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(content));
        }

        public static string FromBase64(this string content)
        {
            return Encoding.ASCII.GetString(Convert.FromBase64String(content));
        }
    }
}
