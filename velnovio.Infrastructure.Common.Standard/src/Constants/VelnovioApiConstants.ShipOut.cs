/*
 * Holds ship-out routes under api/v0.2/shipout for ensuring a box exists for an invoice and for
 * shipping single or multiple packages.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ShipOut
        {
            public const string Prefix = "api/v0.2/shipout";
            public const string EnsureBoxExistsForInvoice = "ensureboxexistsforinvoice";
            public const string SinglePackage = "single";
            public const string MultiplePackages = "multiple";
        }
    }
}
