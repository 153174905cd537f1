namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin
{
    /// <summary>
    /// contains the resulting params from release transportBin
    /// </summary>
    public class ReleaseTransportBinReturnDto
    {
        /// <summary>
        /// IsMoved tells whether the bin was moved; StockshortageReported tells whether a shortage
        /// was raised.
        /// </summary>
        public int ReplenishmentId { get; set; }
        public bool IsMoved { get; set; }
        public bool StockshortageReported { get; set; }
    }
}
