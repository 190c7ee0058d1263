/*
 * Direction of a call, with 0 meaning not set.
 */
namespace selvoTra.Shared.Communication
{
    public enum CallDirectionEnum
    {
        Undefined = 0,
        Incoming = 1,
        Outgoing = 2
    }
}
