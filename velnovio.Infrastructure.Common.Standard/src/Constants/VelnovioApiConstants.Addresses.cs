/*
 * Holds routes under api/v0.2/addresses that are keyed by a customer id or an address id.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Addresses
        {
            public const string Prefix = "api/v0.2/addresses";
            /// <summary>
            /// min(0) admits 0 here, unlike the min(1) ids elsewhere, so 0/shippingaddresses
            /// matches.
            /// </summary>
            public const string ShippingAddresses = "{customerId:int:min(0)}/shippingaddresses";
            public const string BillingAddresses = "{customerId:int:min(0)}/billingaddresses";
            public const string ValidateShippingAddress = "{addressId:int:min(0)}/validateshippingaddress";
        }
    }
}
