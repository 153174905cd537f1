/*
 * Holds a pick's total and scanned quantities as plain integers.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistQuantityDto
    {
        public int TotalQuantity { get; set; }
        public int ScannedQuantity { get; set; }
    }
}
