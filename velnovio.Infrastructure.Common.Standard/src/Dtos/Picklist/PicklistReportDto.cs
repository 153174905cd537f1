/*
 * Holds the header data for a printed pick-list report along with its item rows. Id and
 * PicklistItems are public fields rather than properties, and Created is not nullable.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistReportDto
    {
        public int Id;
        public DateTime? ExpirationDate { get; set; }
        public IList<PicklistItemReportDto> PicklistItems;
        public int? FromBox { get; set; }
        public int? ToBox { get; set; }
        public string Comment { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string ItemCodeInFrontOfItemName { get; set; }
        public bool? OneScanShipping { get; set; }
    }
}
