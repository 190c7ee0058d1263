namespace selvoTra.Shared.TransferObjects
{
    /// <summary>
    /// The client as it announces itself: its ID and the user signed in.
    /// </summary>
    public class ClientData
    {
        public string ClientID { get; set; }
        public string UserName { get; set; }
    }
}
