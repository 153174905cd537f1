/*
 * Four form kinds numbered 0 to 3, with Shop first.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
	public enum FormType
	{
		Shop,
		ShipVendor,
		UserAdministration,
		Bins
	}
}
