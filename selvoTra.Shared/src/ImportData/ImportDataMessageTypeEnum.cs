/*
 * Tags imported data messages by type; zero is Undefined, the value an unset field takes.
 */
namespace selvoTra.Shared.ImportData
{
    public enum ImportDataMessageTypeEnum
    {
        Undefined = 0,
        OnCallData = 10,
        VeactDataHub = 20
    }
}
