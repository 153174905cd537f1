/*
 * A named printer with its id and a reference back to the owning station object.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class ToolboxStationPrinterDto
    {
        public int Id { get; set; }
        public ToolboxStationDto ToolboxStation { get; set; }
        public string PrinterName { get; set; }
    }
}
