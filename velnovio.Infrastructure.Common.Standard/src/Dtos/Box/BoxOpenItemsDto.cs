/*
 * Open order line linked to a box. OrderlineKey and Qty are required ints, while OrderNr,
 * PicklistNumber and ItemId may be null.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxOpenItemsDto
    {
        public int OrderlineKey { get; set; }

        public int? OrderNr { get; set; }

        public string OrderNrExternal { get; set; }

        public string ArtNr { get; set; }

        public string ArtName { get; set; }

        public int? PicklistNumber { get; set; }

        public int Qty { get; set; }

        public DateTime? OrderDate { get; set; }

        public string LocationID { get; set; }

        /// <summary>
        /// Status is a plain string, not an enum, so any value passes through unchecked.
        /// </summary>
        public string Status { get; set; }

        public int? ItemId { get; set; }
    }
}
