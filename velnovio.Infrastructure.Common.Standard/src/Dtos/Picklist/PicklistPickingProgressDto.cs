namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    /// <summary>
    /// An item of a picklist marked as picked from a bin.
    /// </summary>
    public class PicklistPickingProgressDto
    {
        public int PicklistId { get; set; }
        public int BinId { get; set; }
        public int ItemId { get; set; }
    }
}
