/*
 * Lists the possible verification outcomes, with values grouped in bands of ten: zero for
 * undefined, the tens, the twenties and the nineties each grouping related states.
 */
#region NameSpaces

using System.Security.Policy;

using Newtonsoft.Json;
using ServiceStack;
using ServiceStack.Text;

using selvoTra.Data.Shared;
#endregion

#region Namespace...
namespace selvoTra.OnTime.Communication {
#endregion

    #region Enums

    public enum VerifyResultStateEnum {
        Undefined = 0,
        Verified = 10,
        Interested = 11,
        Invalid = 20,
        Blocked = 21,
        Error = 90,
        Failed = 91
    } // enum VerifyResultStateEnum

    #endregion
} // namespace selvoTra.OnTime.Communication
