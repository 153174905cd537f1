/*
 * Marks an order as non-Amazon, Amazon, masked or retrieved, valued 0 to 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.CustomerOrder
{
    public enum MaskingAmazonOrdersEnum
    {
        NonAmazonOrder = 0,
        AmazonOrder = 1,
        MaskedAmazonOrder = 2,
        RetrievedAmazonOrder = 3
    }
}
