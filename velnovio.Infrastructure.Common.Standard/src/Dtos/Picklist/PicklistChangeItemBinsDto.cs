/*
 * Asks to move one item on a picklist from an old bin to new bins, whose ids are given as strings.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistChangeItemBinsDto
    {
        public int picklistId { get; set; }
        public int oldBinId { get; set; }
        public int itemId { get; set; }
        public List<string> newBinIdList { get; set; }
    }
}
