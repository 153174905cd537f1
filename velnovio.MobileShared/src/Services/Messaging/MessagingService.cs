/*
 * Publishes a pick event to a message queue, but only when the event configuration fetched from
 * the messaging client says that event is enabled. CreatePickEvent first awaits
 * CheckIfEventEnabled, which reads the configuration through a TaskCache keyed by event name. Only
 * on a true result does it build a PickEventDto from the picklist item, the app settings and the
 * signed-in user. It then wraps the DTO in an MqMessageDto named after the event and hands it to
 * the messaging client.
 */
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Messaging
{
    public class MessagingService : IMessagingService
    {
        private readonly IMessagingServiceClient _messagingServiceClient;
        private readonly IAuthenticationService _authenticationService;
        private readonly IAppSettings _appSettings;
        /// <summary>
        /// Holds event configurations by event name and is shared by every CheckIfEventEnabled call
        /// on this instance, so it lives as long as the service does.
        /// </summary>
        private readonly TaskCache<EventConfigurationDto> _cache;

        //EventNames
        const string PickEventStr = "PickEvents";

        public MessagingService(IMessagingServiceClient messagingServiceClient, IAuthenticationService authenticationService, IAppSettings appSettings)
        {
            _messagingServiceClient = messagingServiceClient;
            _authenticationService = authenticationService;
            _appSettings = appSettings;
            _cache = new TaskCache<EventConfigurationDto>();
        }

        public async void CreatePickEvent(PicklistItemModel currentItem, string programName, int? pickedQty = null)
        {
            var eventEnabled = await CheckIfEventEnabled(PickEventStr);

            if (eventEnabled)
            {
                // An explicit pickedQty wins over the item's planned quantity: with QuantityToPick
                // 3, passing 2 reports 2 and passing nothing reports 3.
                var pickEventDto = new PickEventDto()
                {
                    BinKey = currentItem.Bin.Id,
                    BinName = currentItem.Bin.Name,
                    ItemKey = currentItem.ItemInfo.Id,
                    ItemNrInt = currentItem.ItemInfo.ItemNumberInternal,
                    Quantity = pickedQty ?? currentItem.QuantityToPick,
                    ProgramName = programName,
                    DeviceName = _appSettings.DeviceName,
                    UserName = _authenticationService.User.Username,
                    PicklistNr = currentItem.PicklistId
                };


                var mqMessageDto = new MqMessageDto<PickEventDto>
                {
                    EventName = PickEventStr,
                    Data = pickEventDto
                };

                _messagingServiceClient.PublishMqMessage(mqMessageDto);
            }
        }

        private async Task<bool> CheckIfEventEnabled(string eventName)
        {
            // The client call is handed to the cache as a factory rather than called here
            // directly.
            var eventConfiguration = await _cache.GetOrSetAsync(eventName, () =>
            {
                return _messagingServiceClient.GetEventConfiguration(eventName);
            });

            // A missing configuration or an unset flag counts as disabled, so no event is
            // published.
            return eventConfiguration?.EventEnabled ?? false;
        }
    }
}
