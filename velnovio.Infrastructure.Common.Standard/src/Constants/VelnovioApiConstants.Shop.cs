/*
 * Holds shop routes under api/v0.2/shops, keyed by an unconstrained shopCode, plus shipping seal
 * routes.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Shop
        {
            public const string Prefix = "api/v0.2/shops";
            public const string ShippingSealForShop = "shippingseal/{shopCode}";
            public const string ShippingSeal = "shippingseal";
            public const string ShippingSealUrl = "shippingseal/url";
            /// <summary>
            /// A bare {shopCode} would also fit the word shippingseal. When both could match,
            /// ASP.NET Core attribute routing ranks literal segments above parameters, so that word
            /// reaches ShippingSeal.
            /// </summary>
            public const string GetByShopCode = "{shopCode}";
            public const string ShopSettings = "{shopCode}/settings";
            public const string History = "{shopCode}/history";
        }
    }
}
