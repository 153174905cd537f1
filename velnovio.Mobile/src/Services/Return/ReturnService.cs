/*
 * Wraps the return and document-storage service clients for the app's return flow. It reads the
 * reason and quality-classification code tables from a cache, posts returns and their lines, and
 * marks a return received. It also uploads, lists and deletes return photos. A photo goes from a
 * MediaFile through ConvertImageToBase64 into a document-storage create request, and the stored Id
 * comes back as a string. GetImages turns the Ids a return holds into full URLs under the API base
 * address.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.CodeTables;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using velnovio.Mobile.Models.Return;

namespace velnovio.Mobile.Services.Return
{
    public class ReturnService : IReturnService
    {
        /// <summary>
        /// Both clients are Lazy, so each is resolved only when a method first reads its Value.
        /// </summary>
        private readonly Lazy<IReturnServiceClient> _returnServiceClient;
        private readonly Lazy<IDocumentStorageServiceClient> _documentStorageServiceClient;
        private readonly ICodeTableValueCache _codeTableValueCache;
        private readonly IApiUriProvider _apiUriProvider;

        public ReturnService(Lazy<IReturnServiceClient> returnServiceClient,
            Lazy<IDocumentStorageServiceClient> documentStorageServiceClient,
            ICodeTableValueCache codeTableValueCache,
            IApiUriProvider apiUriProvider)
        {
            _returnServiceClient = returnServiceClient;
            _documentStorageServiceClient = documentStorageServiceClient;
            _codeTableValueCache = codeTableValueCache;
            _apiUriProvider = apiUriProvider;
        }

        public Task<IList<CodeTableValueDto>> GetReasons()
        {
            return _codeTableValueCache.GetCodeTableValues(CodeTableTypeEnum.ReturnLineReason);
        }

        public Task<IList<CodeTableValueDto>> GetItemQualityClassifications()
        {
            return _codeTableValueCache.GetCodeTableValues(CodeTableTypeEnum.ItemQualityClassification);
        }

        public Task<ReturnDto> Post(ReturnDto dto)
        {
            return _returnServiceClient.Value.Post(dto);
        }

        public Task<ReturnDto> PostLines(int returnId, IEnumerable<ReturnLineDto> dto)
        {
            return _returnServiceClient.Value.PostLines(returnId, dto);
        }

        public async Task SetReceivedStatus(int id)
        {
            // A false reply from the client is turned into an exception, so callers can await this
            // without checking a result.
            if (!await _returnServiceClient.Value.UpdateReturnStatus(id, ReturnStatusEnum.Received))
                throw new Exception($"Unable to set status to {ReturnStatusEnum.Received} for Return Id {id}.");
        }

        public async Task<string> SaveToDocumentStorage(int returnId, MediaFile image)
        {
            var base64Content = ConvertImageToBase64(image);

            var request = new DocumentStorageCreateRequestDto
            {
                DocumentType = DocumentStorageDocumentType.ReturnImage,
                DomainObjectId = returnId,
                FileName = $"{DateTime.Now:yyyyMMddHHmmssfff}_Return_{returnId}.jpg",
                ContentBase64 = base64Content
            };

            var documentStorageCreateResponseDto = await _documentStorageServiceClient.Value.Post(request);
            
            return documentStorageCreateResponseDto.Id.ToString();
        }

        public async Task<IList<ReturnImageModel>> GetImages(int returnId)
        {
            var response = await _returnServiceClient.Value.GetImages(returnId);
            var relativePath = "API.axd/api/v0.2/documentstorage";

            // Uri resolution keeps the base path only up to its last slash, so the provider's base
            // decides whether its final segment stays. Each image URL is then this address, a
            // slash and the document Id.
            var result = new Uri(_apiUriProvider.Uri, relativePath);

            return response.Select(x => new ReturnImageModel(x, $"{result}/{x}")).ToList();
        }

        public Task<bool> DeleteImage(string documentId)
        {
            var model = new DocumentStorageDeleteRequestDto
            {
                DocumentType = DocumentStorageDocumentType.ReturnImage,
                StreamId = new Guid(documentId)
            };

            return _documentStorageServiceClient.Value.Delete(model);
        }

        public async Task<IList<ReturnDto>> GetTopOpenReturnCases(string invoiceNr = null)
        {
            // Only the first page is fetched: up to 50 returns in status New, oldest first by
            // creation time. A null invoiceNr is passed through as is.
            var response = await _returnServiceClient.Value.GetReturns(new ReturnSearchDto
            {
                ReturnStatusId = (int) ReturnStatusEnum.New,
                InvoiceNr = invoiceNr,
                Page = 1,
                PageSize = 50,
                OrderBy = "RecordCreatedOn",
                OrderByDescending = false
            });

            return response.Data;
        }

        private string ConvertImageToBase64(MediaFile image)
        {
            var strb = new StringBuilder();
            byte[] imageByteArray;
            // The stream comes from the media plugin with the image rotated for storage, and it is
            // disposed as soon as its bytes are read.
            using (var rotatedStream = image.GetStreamWithImageRotatedForExternalStorage())
            {
                imageByteArray = ReadFully(rotatedStream);
            }
            strb.Append(Convert.ToBase64String(imageByteArray, 0, imageByteArray.Length));

            return strb.ToString();
        }

        private static byte[] ReadFully(Stream input)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Copies from the stream's current position to its end; the MemoryStream grows as
                // needed, so the image size need not be known.
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
