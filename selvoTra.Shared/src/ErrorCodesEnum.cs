/*
 * Error codes shared across the library: 0 means no error and 1 an unclassified one, and the 1000s
 * cover the Veact token fetch, with response-status codes from 1011.
 */
namespace selvoTra.Shared
{
    public enum ErrorCodesEnum
    {
        NONE                                    = 0,    //Kein Fehler
        UNDEFINED                               = 1,    //Kein geklärter Fehler

        VEACT_GETTOKENFAILED                    = 1001,
        VEACT_GETCONNECTIONFAILED               = 1002,
        VEACT_INVALIDTOKEN                      = 1003,
        VEACT_INVALIDTOKENRESPONSE              = 1004,
        VEACT_INVALIDTOKEN_RESPONSEISEMPTY      = 1005,
        VEACT_GETTOKENRESPONSE_NOTOK            = 1011,
        VEACT_GETTOKENRESPONSE_UNAUTHORIZED     = 1012
    }
}
