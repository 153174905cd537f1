/*
 * Declares creating, deleting and reading stock shortages. A single shortage is looked up by item
 * id and bin id, delete reports a bool, and a separate create takes and returns a
 * StockShortageBinDto.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Stock
{
    public interface IStockShortageService
    {
        Task<StockShortageModel> CreateStockShortage(StockShortageModel stockShortageModel);
        Task<bool> DeleteStockShortage(int id);
        Task<IEnumerable<StockShortageModel>> GetStockShortages();
        Task<StockShortageModel> GetStockShortage(int itemId, int binId);
        Task<StockShortageBinDto> CreateStockShortageForBin(StockShortageBinDto stockShortageBinDto);
    }
}
