/*
 * Declares shared enumerations for edit states, dialog modes, hot-key modifier flags, the choice
 * made when no configuration exists, and kinds of input validation.
 */
#region NameSpaces

using System;
using System.Security.Cryptography;

using Newtonsoft.Json;
#endregion

#region Namespace...
namespace selvoTra.OnTime {
#endregion


    #region Enums

    // ***************************************
    public enum EditStateEnum {
        None = 0,
        Readonly = 1,
        Create = 10,
        Editing = 20,
        Removing = 90
    } // enum EditStateEnum


    // ***************************************
    public enum DialogModusEnum {
        Configuration = 1,
        Shopping = 2,
        Registration = 9,
    } // enum DialogModusEnum


    // ***************************************
    [Flags]
    public enum KeyModifiers {
        /// <summary>
        /// Each modifier is its own bit, so they combine with OR, for example Control | Shift = 6.
        /// </summary>
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8,
        /// <summary>
        /// This value uses a bit well above the four modifiers, so it can be added to any
        /// combination without overlapping them.
        /// </summary>
        NoRepeat = 0x4000
    } // enum KeyModifiers


    // ***************************************
    public enum NoConfigDialogResultEnum { 
        /// <summary>
        /// Zero is the value an unset field of this type holds.
        /// </summary>
        Undefined = 0,
        Configuration = 1,
        Testing = 2,
        Registration = 3
    } // enum NoConfigDialogResultEnum


    // ***************************************
    public enum ValidateTypeEnum {
        // Not Empty
        NotEmpty = 10


        // Number Validation
        , IsNumberOrEmpty = 100
        , IsNumberNotEmpty = 101


        // EMail Validation
        , IsEmail = 200
    }; // enum ValidateTypeEnum


    #endregion



} // namespace selvoTra.OnTime
