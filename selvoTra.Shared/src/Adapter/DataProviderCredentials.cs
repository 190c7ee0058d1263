/*
 * Plain settable holder for IDataProviderCredentials: an auth ID and secret, a grant type, an
 * organization ID and a default portal URL. Nothing is validated and nothing has a default.
 */
using selvoTra.Shared.Adapter.Interfaces;

namespace selvoTra.Shared.Adapter
{
    public class DataProviderCredentials : IDataProviderCredentials
    {
        public string AuthID
        {
            get; set;
        }

        public string AuthSecret
        {
            get; set;
        }

        public string GrantType
        {
            get; set;
        }

        public string OrganizationID
        {
            get; set;
        }

        public string DefaultPortalUrl
        {
            get; set;
        }
    }
}
