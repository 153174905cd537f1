/*
 * Ship lock record tied to an AddressId, with creation time, creator, a lock flag and a comment;
 * every value-type field here is non-nullable.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class ShipLockDto
    {
        public int Id { get; set; }
        public DateTime RecordCreatedOn { get; set; }
        public string RecordCreatedBy { get; set; }
        public int AddressId { get; set; }
        public bool ShipLock { get; set; }
        public string Comment { get; set; }
    }
}
