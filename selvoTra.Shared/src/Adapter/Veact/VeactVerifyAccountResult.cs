/*
 * Result of VerifyAccountData; both checks start false and are only ever set to true.
 */
namespace selvoTra.Shared.Adapter.Veact
{
    public class VeactVerifyAccountResult
    {
        public bool CheckAccountResult { get; set; }
        public bool CheckOrganisationIDResult { get; set; }

        public VeactVerifyAccountResult()
        {
            CheckAccountResult = false;
            CheckOrganisationIDResult = false;
        }
    }
}
