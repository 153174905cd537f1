/*
 * Put operation kinds; ReportStockShortage is 1, so MoveAllItemsFromBin is 2.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Replenishment
{
    public enum PutOperationTypeEnum
    {
        ReportStockShortage = 1,
        MoveAllItemsFromBin
    }
}
