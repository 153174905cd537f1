/*
 * Scope filter: All is 0, then Shop, CostCenter and POS as 1 to 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum ShopCCPOSType : int
    {
        All = 0,
        Shop = 1,
        CostCenter = 2,
        POS = 3
    }
}
