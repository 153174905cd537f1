/*
 * Pairs a picklist id with a box's details from the Box DTOs.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Box;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistBoxDto
    {
        public int PicklistId { get; set; }
        public BoxDto Box { get; set; }
    }
}
