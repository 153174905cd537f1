/*
 * Holds the label printing segment that follows api/v0.2/binsprint.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class BinPrint
        {
            public const string Prefix = "api/v0.2/binsprint";
            public const string printlabel = "printlabel";
        }
    }
}
