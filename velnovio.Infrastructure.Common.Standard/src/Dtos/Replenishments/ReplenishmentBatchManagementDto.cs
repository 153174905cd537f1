/*
 * Holds a batch number and an optional best-before date.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentBatchManagementDto
    {
        public string BatchNumber { get; set; }

        public DateTime? BestBeforeDate { get; set; }
    }
}
