/*
 * Pairs the call popup's timeouts with its layout, both as concrete classes.
 */
namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface ICallInfoConfiguration
    {
        CallInfoBehaviorConfiguration Timeouts { get; set; }
        CallInfoLayoutConfiguration Layout { get; set; }
    }
}
