using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    /// <summary>
    /// Moves a picked picklist item from its bin into a transport bin.
    /// </summary>
    public class PicklistItemToTransportBinPickDto
    {
        public int PicklistId { get; set; }
        public int ItemId { get; set; }
        public int BinId { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public int TransportBinId { get; set; }
    }
}
