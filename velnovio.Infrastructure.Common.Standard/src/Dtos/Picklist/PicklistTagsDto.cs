/*
 * Groups tag ids into OR, AND and NOT lists. The empty constructor leaves all three null, and the
 * other constructor assigns the three sequences as they are given.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistTagsDto
    {
        public IEnumerable<int> TagsOR { get; set; }
        public IEnumerable<int> TagsAND { get; set; }
        public IEnumerable<int> TagsNOT { get; set; }

        public PicklistTagsDto()
        {
        }


        public PicklistTagsDto(IEnumerable<int> tagsOR, IEnumerable<int> tagsAND, IEnumerable<int> tagsNOT)
        {
            TagsOR = tagsOR;
            TagsAND = tagsAND;
            TagsNOT = tagsNOT;
        }
    }
}
