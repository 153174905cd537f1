/*
 * Holds the values for an export profile's SQL parameters: a country, a from and to date range and
 * a shop id.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportProfileSqlParametersDto
    {
        public string Country { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int ShopID { get; set; }
    }
}
