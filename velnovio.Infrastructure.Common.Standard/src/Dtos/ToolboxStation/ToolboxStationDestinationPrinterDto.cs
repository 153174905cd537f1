/*
 * Links a station, one of its printers, a printer type and a print action. GetPrinter in
 * ToolboxStationDtoHelper finds entries by PrinterTypeId.
 */
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class ToolboxStationDestinationPrinterDto
    {
        public ToolboxStationDto ToolboxStation { get; set; }
        public ToolboxStationPrinterDto ToolboxStationPrinter { get; set; }
        public PrinterTypeEnum PrinterTypeId { get; set; }
        public PrintActionEnum PrintActionId { get; set; }
    }
}
