/*
 * Defines what a registration panel exposes: a title to display and whether its current input is
 * valid.
 */
#region NameSpaces


#endregion

#region Namespace...
namespace selvoTra.OnTime.Registration {
#endregion

    public interface IPanelControl {
        string PanelTitle { get; }

        bool IsValid { get; }
    } // interface IPanelControl
} // namespace selvoTra.OnTime.Registration
