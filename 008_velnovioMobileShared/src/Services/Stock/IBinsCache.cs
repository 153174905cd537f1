using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.Services.Stock
{
    public interface IBinsCache
    {
        Task<BinDto> Get(string binName, bool useLocation);
        Task<IEnumerable<BinDto>> GetAll(bool useLocation, bool clearBinCache = false);
        void ExpireAll();
    }
}
