/*
 * Filters a replenishment document search by statuses, a row cap and a starting document id, and
 * the HasValue methods report which filters are set.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search
{
    public class ReplenishmentDocumentsSearchParamsDto
    {

        public IEnumerable<int> Statuses { get; set; }

        /// <summary>
        /// Defaults to 1000, so RowCountHasValue returns true unless a caller sets it to null.
        /// </summary>
        public int? RowCount { get; set; } = 1000;

        public int? StartWithDocumentId { get; set; }


        /// <summary>
        /// An empty Statuses collection still counts as set; only null makes this return false.
        /// </summary>
        public bool StatusHasValue()
        {
            return Statuses != null;
        }

        public bool RowCountHasValue()
        {
            return RowCount.HasValue;
        }

        public bool StartWithDocumentIdHasValue()
        {
            return StartWithDocumentId.HasValue;
        }
    }
}
