/*
 * Declares storable general user settings, holding a single flag about unknown users.
 */
namespace selvoTra.Shared.Configuration.Interfaces
{
	public interface IStorableUsersGeneralConfiguration
	{
		bool IgnoreUnknownUser { get; set; }
	}
}
