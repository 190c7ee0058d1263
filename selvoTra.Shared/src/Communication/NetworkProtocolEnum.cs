/*
 * Transport protocol chosen in INetworkConfiguration.
 */
namespace selvoTra.Shared.Communication
{
    public enum NetworkProtocolEnum
    {
        TCP = 0,
        UDP = 1
    }

}
