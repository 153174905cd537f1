/*
 * Declares one awaitable call that puts a quantity from a picklist into a box and returns a
 * BoxModel. transportBinId is nullable but defaults to 0, not to null.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Picklist
{
    public interface IPicklistQuantityViewModelService
    {
        /// <exception cref="RetryLoginException"></exception>
        Task<BoxModel> PutIntoBox(
            IPicklistModelBase picklist,
            int quantity,
            bool insertInsteadOfAppend, int? transportBinId = 0);
    }
}
