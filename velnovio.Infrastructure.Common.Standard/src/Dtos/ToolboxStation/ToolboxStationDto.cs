/*
 * A toolbox station for one computer and location, with an optional box number range, its
 * printers, and the destination printers chosen per printer type and action.
 */
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class ToolboxStationDto
    {
        public int Id { get; set; }
        public string ComputerId { get; set; }
        public int? BoxFrom { get; set; }
        public int? BoxTo { get; set; }
        public string LocationId { get; set; }
        public bool IsDefaultForLocation { get; set; }

        /// <summary>
        /// Printers and destination printers point back to a station object, so the object graph
        /// can contain cycles.
        /// </summary>
        public IList<ToolboxStationPrinterDto> ToolboxPrinters { get; set; }

        public IList<ToolboxStationDestinationPrinterDto> DestinationPrinters { get; set; }

        //Available only with Toolbox Station Discovery
        public bool IsValid { get; set; }
    }
}
