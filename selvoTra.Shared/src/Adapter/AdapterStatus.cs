/*
 * Two status enums for the adapters, numbered in bands: 0 for undefined, 10 to 21 for outcomes, 90
 * and up for errors.
 */
namespace selvoTra.Shared.Adapter
{
    public enum AdapterStatus
    {
        UNDEFINED = 0,
        ACTIVE = 10,
        ERROR = 90,
        NOTAUTHORIZED = 91
    }

    public enum VerifyResultStatus
    {
        UNDEFINED = 0,
        VERIFIED = 10,
        INVALID = 20,
        BLOCKED = 21,
        ERROR = 90,
        FAILED = 91
    }
}
