using System;
using System.Threading.Tasks;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Picklist
{
    /// <summary>
    /// Puts serial number items into boxes.
    /// </summary>
    public interface IPicklistSerialNumberViewModelService
    {
        /// <summary>
        /// Puts current item into box. Call <see cref="RetryLoginHttpRequestExceptionHandler.HandleRetryLoginHttpRequestException"/> if failed
        /// </summary>
        /// <exception cref="RetryLoginException"></exception>
        Task<bool> PutIntoBox(IPicklistModelBase picklist, string serialNumber, bool insertInsteadOfAppend,
            string batchNumber = null, DateTime? bestBeforeDate = null, int? itemId = null, int? transportBinId = 0);
    }
}
