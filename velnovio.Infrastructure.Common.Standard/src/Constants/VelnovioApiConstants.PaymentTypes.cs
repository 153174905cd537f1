/*
 * Gives only the base path, which reads payments.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class PaymentTypes
        {
            public const string Prefix = "api/v0.2/payments";
        }
    }
}
