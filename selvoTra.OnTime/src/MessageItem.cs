namespace selvoTra.OnTime
{
    /// <summary>
    /// One SMS template.
    /// </summary>
    public class MessageItem
    {
        public int ID { get; set; }
        public string DisplayName { get; set; }
        public string MessageText { get; set; }
        public Communication.PriorityEnum Priority { get; set; }
    }
}

namespace selvoTra.OnTime.Communication
{
    public enum PriorityEnum
    {
        Normal = 0,
        POCUserDefined_1 = 101
    }
}
