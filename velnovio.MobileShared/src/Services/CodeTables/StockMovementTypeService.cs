/*
 * Provides stock movement types for a stock operation, fetched from the service client in the
 * current language and held in a localized task cache keyed by operation name. GetModels reuses
 * the cached lookup and maps the DTOs to models with AutoMapper, so both methods read and fill the
 * same cache entries.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.CodeTables
{
    public class StockMovementTypeService : IStockMovementTypeService
    {
        private readonly IStockMovementTypeServiceClient                        _stockMovementTypeServiceClient;
        /// <summary>
        /// The cache is injected, so the same instance may also be used outside this service.
        /// </summary>
        private readonly TaskCacheLocalized<List<StockMovementTypeDto>>         _stockMovementTypesCache;
        private readonly ILanguageProvider                                      _languageProvider;
        private readonly IMapper                                                _mapper;

        public StockMovementTypeService(IStockMovementTypeServiceClient stockMovementTypeServiceClient, TaskCacheLocalized<List<StockMovementTypeDto>> stockMovementTypesCache, ILanguageProvider languageProvider, IMapper mapper)
        {
            _stockMovementTypeServiceClient = stockMovementTypeServiceClient;
            _stockMovementTypesCache        = stockMovementTypesCache;
            _languageProvider               = languageProvider;
            _mapper                         = mapper;
        }

        public async Task<List<StockMovementTypeDto>> GetStockMovementTypesCached(StockMovementOperationsEnum stockMovementOperation)
        {
            // The lambda reads LanguageId when it runs, not when this method is called.
            var taskFactory = new System.Func<Task<List<StockMovementTypeDto>>>(() => _stockMovementTypeServiceClient.GetTypes(stockMovementOperation, _languageProvider.LanguageId));
            // The key is the operation name alone; the language does not appear in it.
            return await _stockMovementTypesCache.GetOrSetAsync(stockMovementOperation.ToString(), taskFactory);
        }

        public async Task<IList<StockMovementTypeModel>> GetModels(StockMovementOperationsEnum stockMovementOperation)
        {
            var dtos = await GetStockMovementTypesCached(stockMovementOperation);

            // AutoMapper builds a new list of new models on each call, so callers can change them
            // without touching the cached DTOs.
            return _mapper.Map<List<StockMovementTypeModel>>(dtos);
        }
    }
}
