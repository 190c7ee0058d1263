using selvoTra.Shared;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.OnCall.Adapter.Communication
{
    /// <summary>
    /// Represents a phone harmonize rule.
    /// </summary>
    public class PhoneHarmonizeRule : IPhoneHarmonizeRule
    {
        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>
        /// The priority.
        /// </value>
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>
        /// The command.
        /// </value>
        public string Command { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneHarmonizeRule"/> class.
        /// </summary>
        public PhoneHarmonizeRule()
        {
            // A rule built without setting Priority starts at 0, the same value an int field gets
            // by default. Code and Command are left null until a caller assigns them.
            Priority = 0;
        }

    }
}
