/*
 * Pairs a PrintActionEnum value with a name. These pairs fill the lists of
 * ToolboxStationPrintingTypeActionDto.
 */
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class PrintActionDto
    {
        public PrintActionEnum PrintActionId { get; set; }
        public string Name { get; set; }
    }
}
