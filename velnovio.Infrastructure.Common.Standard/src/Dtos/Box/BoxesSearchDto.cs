/*
 * Box search filter that extends SearchBaseDto with box-number range, location, customer, item,
 * order, picklist and invoice criteria. Unlike BinSearchDto it has no Normalize step, so values go
 * on exactly as set.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Paging;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxesSearchDto : SearchBaseDto
    {
        public int? BoxNumberFrom { get; set; }

        public int? BoxNumberTo { get; set; }

        public List<string> BoxLocation { get; set; }

        public string CustomerNameOrEmail { get; set; }

        public string CustomerNumber { get; set; }

        public string ItemNameOrNumber { get; set; }

        public string VelnovioOrderNr { get; set; }

        public string ExternalOrderNr { get; set; }

        public int? PicklistNr { get; set; }

        /// <summary>
        /// OnlyBoxesWithInvoice is a string rather than a bool.
        /// </summary>
        public string OnlyBoxesWithInvoice { get; set; }

        public string InvoiceNr { get; set; }
    }
}
