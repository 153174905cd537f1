/*
 * Talks to the document storage endpoint to create a stored document, list the documents of one
 * type attached to a domain object, and delete a document by stream id and type. Create posts to
 * the base path itself. The list call puts the type and the object id in the path. Delete sends
 * its keys as query parameters.
 */
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class DocumentStorageServiceClient : AuthenticatedServiceClientBase, IDocumentStorageServiceClient
    {
        public DocumentStorageServiceClient(IVelnovioHttpClientFactory httpClientFactory) :
            base(httpClientFactory, "api/v0.2/documentstorage", ApiVersionEnum.V2)
        {
        }

        public Task<DocumentStorageCreateResultDto> Post(DocumentStorageCreateRequestDto dto)
        {
            // The empty string targets the base path with no further segment.
            return HttpClient.PostAsync<DocumentStorageCreateRequestDto, DocumentStorageCreateResultDto>("", dto);
        }

        public Task<IList<DocumentStorageGetResultDto>> Get(DocumentStorageDocumentType documentType, int domainObjectId)
        {
            // The document type fills the id slot, and the numeric object id is appended after it
            // as a further path segment in its string form.
            var urlBuilder = new UrlBuilder().WithId(documentType).Action(domainObjectId.ToString());

            return HttpClient.GetAsync<IList<DocumentStorageGetResultDto>>(urlBuilder);
        }

        public Task<bool> Delete(DocumentStorageDeleteRequestDto dto)
        {
            // Parameter names come from nameof, so renaming the dto properties changes the query
            // parameter names sent to the server.
            var urlBuilder = new UrlBuilder()
                        .WithParam(nameof(dto.StreamId), dto.StreamId)
                        .WithParam(nameof(dto.DocumentType), dto.DocumentType);

            // Sent as an authenticated call.
            return HttpClient.DeleteAsync(urlBuilder, isAuthenticatedCall: true);
        }
    }
}
