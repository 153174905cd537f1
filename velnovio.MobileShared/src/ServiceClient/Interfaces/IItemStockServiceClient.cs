/*
 * Declares two awaitable calls: a bool check on a serial-number string, and a parameterless fetch
 * that returns the scan-in history as a list of ScanInHistoryDto.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.ScanIn;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IItemStockServiceClient
    {
        #region Public Methods and Operators

        Task<bool> IsSerialNumberValidAsync(string serialNumber);
        Task<List<ScanInHistoryDto>> GetScanInHistory();
        #endregion
    }
}
