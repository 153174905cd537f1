/*
 * Holds two export segments, stock changed and prepare stock export, with no Prefix.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ItemsExport
        {
            public const string Stockchanged = "stockchanged";
            public const string PrepareStockExport = "preparestockexport";
        }
    }
}
