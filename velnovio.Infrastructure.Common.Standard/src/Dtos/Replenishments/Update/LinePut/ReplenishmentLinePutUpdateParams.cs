/*
 * Input for putting a transport bin's contents into a destination bin, with quantities per item in
 * ItemsData and a flag to skip scan-in.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut
{
    public class ReplenishmentLinePutUpdateParams
    {
        public int TransportBinId { get; set; }
        public int ToBinId { get; set; }

        public IEnumerable<ItemDataParams> ItemsData { get; set; }
        public bool SkipScanIn { get; set; }
    }
}
