/*
 * Storable form of the call popup settings, with the layout in its stored variant.
 */
namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface IStorableCallInfoConfiguration
    {
        CallInfoBehaviorConfiguration Timeouts { get; set; }
        StoredCallInfoLayoutConfiguration Layout { get; set; }
    }
}
