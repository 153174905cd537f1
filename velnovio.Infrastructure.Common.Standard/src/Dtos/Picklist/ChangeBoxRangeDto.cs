/*
 * Carries a location id and a box range whose end box may be left null.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class ChangeBoxRangeDto
    {
        public string LocationId { get; set; }
        public int StartBox { get; set; }
        public int? EndBox { get; set; }        
    }
}
