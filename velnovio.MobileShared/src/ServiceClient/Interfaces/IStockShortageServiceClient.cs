/*
 * Declares awaitable stock-shortage calls. They list all shortages, fetch one by item id and bin
 * id, create one from a DTO and return the DTO, delete one by id with a bool result, and create a
 * shortage for a bin.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IStockShortageServiceClient
    {
        #region Public Methods and Operators
        Task<IEnumerable<StockShortageDto>> GetStockShortages();

        Task<StockShortageDto> GetStockShortage(
            int itemId,
            int binId);

        Task<StockShortageDto> CreateStockShortage(StockShortageDto stockShortageDto);

        Task<bool> DeleteStockShortage(int id);

        Task<StockShortageBinDto> CreateStockShortageForBin(StockShortageBinDto stockShortageBinDto);
        #endregion
    }
}
