/*
 * Declares one awaitable call that takes a list of archived order info records and returns a list
 * of the same DTO type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;

namespace velnovio.MobileShared.Services.Archive
{
    public interface IArchiveService
    {
        #region Public Methods and Operators

        Task<IList<CustomerOrderArchivedInfoDto>> RestoreOrders(IList<CustomerOrderArchivedInfoDto> archivedOrders);

        #endregion
    }
}
