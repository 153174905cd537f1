/*
 * Result holder that splits bins into those deleted and those not deleted.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class DeletedBinsDto
    {
        /// <summary>
        /// Both lists start empty so callers can add to them at once; they are null only if null is
        /// assigned through the setters.
        /// </summary>
        public DeletedBinsDto()
        {
            DeletedBins = new List<BinDtoLight>();

            NotDeletedBins = new List<BinDtoLight>();
        }

        public IList<BinDtoLight> DeletedBins { get; set; }

        public IList<BinDtoLight> NotDeletedBins { get; set; }
    }
}
