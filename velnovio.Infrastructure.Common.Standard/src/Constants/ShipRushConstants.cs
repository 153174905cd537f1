/*
 * Holds the fixed tokens of the nested Translator class: a slash, a field name and three uppercase
 * words.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class ShipRushConstants
    {
        public static class Translator
        {
            public const string Slash = "/";
            public const string Other = "OTHER";
            public const string Sold = "SOLD";
            public const string Description = "Description";
            public const string Merchandise = "MERCHANDISE";
        }
    }
}
