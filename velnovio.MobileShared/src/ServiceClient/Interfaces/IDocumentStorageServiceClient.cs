/*
 * Declares create, read and delete calls for stored documents. Post turns a request DTO into a
 * result DTO, Get lists documents for one document type and domain object id, and Delete returns a
 * bool.
 */
#region using

using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;

#endregion

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IDocumentStorageServiceClient
    {
        #region Public Methods and Operators
        Task<DocumentStorageCreateResultDto> Post(DocumentStorageCreateRequestDto dto);
        
        Task<IList<DocumentStorageGetResultDto>> Get(DocumentStorageDocumentType documentType, int domainObjectId);

        Task<bool> Delete(DocumentStorageDeleteRequestDto dto);
        #endregion
    }
}
