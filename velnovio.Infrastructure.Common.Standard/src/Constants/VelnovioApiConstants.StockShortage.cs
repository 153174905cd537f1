/*
 * Holds the stock shortage base, named Shortage, and a multiple segment below it.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class StockShortage
        {
            public const string Shortage = "api/v0.2/stockshortage";
            public const string Multiple = "multiple";
        }
    }
}
