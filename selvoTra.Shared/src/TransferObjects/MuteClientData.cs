namespace selvoTra.Shared.TransferObjects
{
    public class MuteClientData
    {
        public string PhoneNumber { get; set; }
    }
}
