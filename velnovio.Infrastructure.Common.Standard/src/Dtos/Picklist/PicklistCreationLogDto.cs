/*
 * Records counts gathered when a picklist is created: empty normal and express boxes, packages and
 * empty boxes still needed to scan in, plus order ids and a free-text log.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistCreationLogDto
    {
        public int EmptyNormalBoxes { get; set; }
        public int EmptyExpressBoxes { get; set; }
        public int PicklistPackages { get; set; }
        public int NeededEmptyBoxesToScanIn { get; set; }
        public List<int> OrderIds { get; set; }
        public string AdvancedLog { get; set; }
    }
}
