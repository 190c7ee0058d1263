/*
 * Holds the name fields of one user offered for import, with plain get and set properties.
 */
namespace selvoTra.OnCall.Client.Configurator.Users
{
    public class ImportUser
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string DisplayName { get; set; }
        public string AccountName { get; set; }
        public string UserPrincipalName { get; set; }
    }
}
