/*
 * Declares a cache of bin DTOs that are read one by name or all together, plus a synchronous
 * ExpireAll.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;

namespace velnovio.MobileShared.Services.Stock
{
    public interface IBinsCache
    {
        Task<BinDto> Get(string binName, bool useLocation);
        Task<IEnumerable<BinDto>> GetAll(bool useLocation, bool clearBinCache = false);
        void ExpireAll();
    }
}
