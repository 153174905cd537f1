/*
 * Translates stock shortage calls between the app's model type and the API DTOs, passing each
 * request on to the stock shortage service client. Create and the single and list reads map with
 * AutoMapper before sending and map the response back. The mapper therefore needs maps in both
 * directions between StockShortageModel and StockShortageDto. Delete and the per-bin create pass
 * their values straight through without mapping.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.Services.Stock
{
    public class StockShortageService : IStockShortageService
    {
        private readonly IStockShortageServiceClient _stockShortageServiceClient;
        private readonly IMapper _mapper;

        public StockShortageService(IStockShortageServiceClient stockShortageServiceClient, IMapper mapper)
        {
            _stockShortageServiceClient = stockShortageServiceClient;
            _mapper = mapper;
        }

        public async Task<StockShortageModel> CreateStockShortage(StockShortageModel stockShortageModel)
        {
            // The caller gets the mapped response DTO rather than its own input, so values set by
            // the server are included.
            var dto = _mapper.Map<StockShortageDto>(stockShortageModel);
            var result = await _stockShortageServiceClient.CreateStockShortage(dto);

            return _mapper.Map<StockShortageModel>(result);
        }

        public async Task<bool> DeleteStockShortage(int id)
        {
            return await _stockShortageServiceClient.DeleteStockShortage(id);
        }

        public async Task<IEnumerable<StockShortageModel>> GetStockShortages()
        {
            var result = await _stockShortageServiceClient.GetStockShortages();

            // Maps the whole sequence in one call; each element goes through the DTO-to-model map.
            return _mapper.Map<IEnumerable<StockShortageModel>>(result);
        }

        public async Task<StockShortageModel> GetStockShortage(int itemId, int binId)
        {
            var result = await _stockShortageServiceClient.GetStockShortage(itemId, binId);

            return _mapper.Map<StockShortageModel>(result);
        }

        public async Task<StockShortageBinDto> CreateStockShortageForBin(StockShortageBinDto stockShortageBinDto)
        {
            return await _stockShortageServiceClient.CreateStockShortageForBin(stockShortageBinDto);
        }
    }
}
