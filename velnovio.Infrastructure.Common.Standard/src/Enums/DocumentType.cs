/*
 * Document kinds from OrderHeader at 0 through Customer at 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum DocumentType
    {
        OrderHeader = 0,
        Invoice,
        Credit,
        Customer
    }
}
