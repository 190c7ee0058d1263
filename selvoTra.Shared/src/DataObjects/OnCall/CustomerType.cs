/*
 * Distinguishes the two kinds of customer; Company is zero, so it is the default value.
 */
namespace selvoTra.Shared.DataObjects.OnCall
{
	public enum CustomerType
	{
		Company = 0,
		Person = 1
	}
}
