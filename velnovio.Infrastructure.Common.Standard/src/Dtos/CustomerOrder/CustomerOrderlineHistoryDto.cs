/*
 * One history entry for an order line: an optional change date, a status string and an UpdateEmp
 * string.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderlineHistoryDto
    {
        public DateTime? StatusChangeDate { get; set; }

        public string Status { get; set; }

        public string UpdateEmp { get; set; }
    }
}
