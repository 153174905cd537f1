/*
 * Holds the outcome of a box range check: start and end box numbers, package count, a message, and
 * Success as an int.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class CheckBoxRangeResultDto
    {
        public int StartBoxNumber { get; set; }
        public int NumberOfPackages { get; set; }
        public int EndBoxNumber { get; set; }
        public string Message { get; set; }
        public int Success { get; set; }
    }
}
