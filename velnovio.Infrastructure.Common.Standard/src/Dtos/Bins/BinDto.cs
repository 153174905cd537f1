/*
 * Full bin record in which every value field is nullable, so an unset Id, Quantity, SortNumber or
 * LastInventoryDate reads as null instead of zero or a default date.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class BinDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string Group { get; set; }

        public int? Quantity { get; set; }

        public int? SortNumber { get; set; }

        public string LocationCode { get; set; }

        public DateTime? LastInventoryDate { get; set; }
    }
}
