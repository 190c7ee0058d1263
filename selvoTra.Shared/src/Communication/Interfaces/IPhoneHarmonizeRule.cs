/*
 * One number-harmonizing rule, with a priority next to its code and command.
 */
namespace selvoTra.Shared.Communication.Interfaces
{
    public interface IPhoneHarmonizeRule
    {
        int Priority { get; set; }
        string Code { get; set; }
        string Command { get; set; }
    }
}
