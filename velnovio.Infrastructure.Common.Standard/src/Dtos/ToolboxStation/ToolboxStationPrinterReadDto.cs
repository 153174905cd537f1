/*
 * Flat form of a station printer that holds the station's id instead of the station object.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class ToolboxStationPrinterReadDto
    {
        public int Id { get; set; }
        public int ToolboxStationId { get; set; }
        public string PrinterName { get; set; }
    }
}
