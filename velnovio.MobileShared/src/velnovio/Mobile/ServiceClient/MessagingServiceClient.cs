/*
 * Talks to the messaging API. It publishes message queue payloads by posting them to the route
 * root and reads event configuration by event name.
 */
using System;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Mobile.ServiceClient
{
    /// <summary>
    /// Implementation for interacting with the messaging API
    /// </summary>
    public class MessagingServiceClient : AuthenticatedServiceClientBase, IMessagingServiceClient
    {
        public MessagingServiceClient(IVelnovioHttpClientFactory httpClientFactory)
            : base(httpClientFactory, "api/v0.2/messaging", ApiVersionEnum.V2)
        {

        }

        /// <summary>
        /// Declared async void, so it returns no task and callers carry on without waiting for the
        /// post.
        /// </summary>
        public async void PublishMqMessage<T>(MqMessageDto<T> mqMessageDto)
        {
            // The empty relative path posts to the messaging route itself.
            await HttpClient.PostAsync("", mqMessageDto, false);
        }

        public async Task<EventConfigurationDto> GetEventConfiguration(string eventName)
        {
            // eventName travels as a query parameter to the eventconfiguration action.
            var urlBuilder = new UrlBuilder()
                .Action("eventconfiguration")
                .WithParam("eventName", eventName);

            return await HttpClient.GetAsync<EventConfigurationDto>(urlBuilder);
        }
    }
}
