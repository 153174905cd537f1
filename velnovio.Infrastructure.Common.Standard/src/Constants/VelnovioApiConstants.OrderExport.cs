/*
 * Holds the single orderchanged segment, with no Prefix.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class OrderExport
        {
            public const string OrderChanged = "orderchanged";
        }
    }
}
