/*
 * Extension lookup of a station's destination printer by printer type.
 */
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public static class ToolboxStationDtoHelper
    {
        /// <summary>
        /// Returns the first entry whose PrinterTypeId equals PrinterType, and ignores any later
        /// matches. Returns null when the station, its list or a match is missing.
        /// </summary>
        public static ToolboxStationDestinationPrinterDto GetPrinter(this ToolboxStationDto toolboxStation, PrinterTypeEnum PrinterType)
        {
            return toolboxStation?.DestinationPrinters?.Where(x => x.PrinterTypeId.Equals(PrinterType)).FirstOrDefault();
        }
    }
}
