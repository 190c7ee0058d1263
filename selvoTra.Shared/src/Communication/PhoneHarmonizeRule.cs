/*
 * Rule with a priority, code and command. ConfigurationHelper copies it field by field to and from
 * its stored form and never orders rules by priority.
 */
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Communication
{
    public class PhoneHarmonizeRule : IPhoneHarmonizeRule
    {
        public int Priority
        {
            get; set;
        }

        public string Code
        {
            get; set;
        }

        public string Command
        {
            get; set;
        }
    }
}
