using System.Collections.Generic;
using selvoTra.Shared.Users.Interfaces;

namespace selvoTra.Shared.Users
{
    public class User : IUser
    {
        public const string DEFAULTUSER = "DEFAULTUSER";

        public string AccountName { get; set; }
        public bool Blocked { get; set; }
        public bool AllChannels { get; set; }
        public bool IsDefaultUser => AccountName == DEFAULTUSER;
        public List<int> Channels { get; set; } = new List<int>();
    }
}
