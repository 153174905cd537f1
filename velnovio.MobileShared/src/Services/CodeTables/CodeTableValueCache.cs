/*
 * Serves return-related code table values from the return service. Each table's fetch task is
 * cached under the table type's enum name, so repeated requests share one cache entry until
 * ExpireAll clears the cache. Only return line reasons and item quality classifications are
 * handled; any other type throws.
 */
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.CodeTables
{
    public class CodeTableValueCache : ICodeTableValueCache
    {
        private readonly IReturnServiceClient _returnServiceClient;
        private readonly TaskCache<IList<CodeTableValueDto>> _codeTableCache;

        public CodeTableValueCache(IReturnServiceClient returnServiceClient)
        {
            _returnServiceClient = returnServiceClient;
            _codeTableCache      = new TaskCache<IList<CodeTableValueDto>>();
        }

        public async Task<IList<CodeTableValueDto>> GetCodeTableValues(CodeTableTypeEnum codeTableType)
        {
            switch (codeTableType)
            {
                case CodeTableTypeEnum.ReturnLineReason:
                    // Keyed by the enum name, for example ReturnLineReason, with the service call
                    // passed as a factory rather than started here.
                    return await _codeTableCache.GetOrSetAsync(codeTableType.ToString(), () => _returnServiceClient.GetReasons());
                case CodeTableTypeEnum.ItemQualityClassification:
                    return await _codeTableCache.GetOrSetAsync(codeTableType.ToString(), () => _returnServiceClient.GetItemQualityClassifications());
            }

            // Reached for every enum value that has no case above.
            throw new NotImplementedException($"There is no implementation for obtaining {codeTableType}");
        }

        public void ExpireAll()
        {
            // Expires every cached table at once; no per-type expiry is offered.
            _codeTableCache.ExpireAll();
        }
    }
}
