/*
 * Plain holder for one import data provider's display name, login and organization ID.
 */
namespace selvoTra.Shared.ImportData
{

    public class ImportDataProviderBlock
    {
        public string DisplayName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string OrganizationID { get; set; }

    }

}
