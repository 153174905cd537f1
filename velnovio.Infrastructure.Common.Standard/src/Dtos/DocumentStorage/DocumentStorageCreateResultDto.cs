/*
 * Returns the Guid of a stored document together with its domain object id.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage
{
    public class DocumentStorageCreateResultDto
    {
        public Guid Id { get; set; }
        public int DomainObjectId { get; set; }
    }
}
