/*
 * Holds routes under api/v0.2/print for the printer list, item EAN printing and one printer by id.
 * The printer id sits before the literal printer.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Print
        {
            public const string Prefix = "api/v0.2/print";
            public const string Printers = "printers";
            public const string ItemEan = "itemEan";
            public const string Printer = "{printerId:int:min(1)}/printer";
        }
    }
}
