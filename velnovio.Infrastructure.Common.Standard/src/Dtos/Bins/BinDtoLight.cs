/*
 * Reduced bin shape holding only Id, Name, LocationCode and LastInventoryDate; DeletedBinsDto uses
 * it for both of its lists.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class BinDtoLight
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string LocationCode { get; set; }

        public DateTime? LastInventoryDate { get; set; }
    }
}
