/*
 * Contract for customer returns: fetch the reason and item quality code tables, create a return
 * and add its lines, and mark it as received. Photos for a return are saved to document storage,
 * listed and deleted. Open return cases can be listed, optionally filtered by invoice number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Mobile.Models.Return;
using Plugin.Media.Abstractions;

namespace velnovio.Mobile.Services.Return
{
    public interface IReturnService
    {
        Task<IList<CodeTableValueDto>> GetReasons();

        Task<IList<CodeTableValueDto>> GetItemQualityClassifications();

        Task<ReturnDto> Post(ReturnDto dto);

        Task<ReturnDto> PostLines(int returnId, IEnumerable<ReturnLineDto> dto);

        Task SetReceivedStatus(int id);

        Task<string> SaveToDocumentStorage(int returnId, MediaFile image);

        Task<IList<ReturnImageModel>> GetImages(int returnId);

        Task<bool> DeleteImage(string documentId);

        Task<IList<ReturnDto>> GetTopOpenReturnCases(string invoiceNr = null);
    }
}
