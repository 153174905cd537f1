/*
 * Box record with int Key and Number, a nullable short WaitDays, optional start and end dates, and
 * string fields. IsInternal is a string, not a bool, while IsExpress is a nullable bool.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxDto
    {
        public int Key { get; set; }

        public int Number { get; set; }

        public short? WaitDays { get; set; }

        public string Size { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string LocationId { get; set; }

        public string IsInternal { get; set; }

        public bool? IsExpress { get; set; }

        public string Description { get; set; }

        public string Color { get; set; }
        /// <summary>
        /// CustRef is a non-nullable int, so an unset reference reads as 0.
        /// </summary>
        public int CustRef { get; set; }
    }
}
