/*
 * Describes a relative date by position (previous, current or next), by direction (past or
 * future), and by a number of units of month, week or day. The enum members are lower case, so
 * their string names are lower case too.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class RelativeDateOptions
    {
        public Position DatePosition { get; set; }
        public TimeFrame DateTimeFrame { get; set; }
        public int NumberOfUnits { get; set; }
        public Unit DateUnit { get; set; }

        public enum Unit
        {
            month,
            week,
            day
        }

        public enum Position
        {
            previous,
            current,
            next
        }

        public enum TimeFrame
        {
            past,
            future
        }
    }
}
