/*
 * Restores archived customer orders one by one through the archive service client, on behalf of
 * the signed-in user, and returns the orders that could not be restored.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Archive;

namespace velnovio.Mobile.Services.Archive
{
    public class ArchiveService : IArchiveService
    {
        private readonly Lazy<IArchiveServiceClient> _archiveServiceClient;
        private readonly Lazy<IAuthenticationService> _authenticationService;

        public ArchiveService(Lazy<IArchiveServiceClient> archiveServiceClient, Lazy<IAuthenticationService> authenticationService)
        {
            _archiveServiceClient = archiveServiceClient;
            _authenticationService = authenticationService;
        }

        public async Task<IList<CustomerOrderArchivedInfoDto>> RestoreOrders(IList<CustomerOrderArchivedInfoDto> archivedOrders)
        {
            var unsuccessfulOrders = new List<CustomerOrderArchivedInfoDto>();

            // Read once before the loop, so every restore uses the same user; this requires a
            // signed-in user.
            var username = _authenticationService.Value.User.Username;

            // Requests run in order, each awaited before the next. An empty input list makes no
            // calls and returns an empty list.
            foreach (var order in archivedOrders)
            {
                var success = await _archiveServiceClient.Value.RestoreOrder(order.OrderId, username);

                if (!success)
                {
                    unsuccessfulOrders.Add(order);
                }
            }

            return unsuccessfulOrders;
        }
    }
}
