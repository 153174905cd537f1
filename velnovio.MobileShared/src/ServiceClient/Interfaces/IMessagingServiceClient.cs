/*
 * Declares two messaging calls: publishing a generic MqMessageDto is synchronous and returns
 * nothing, while fetching an event configuration by name is awaitable.
 */
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;

    #endregion

    public interface IMessagingServiceClient
    {
        #region Public Methods and Operators
        void PublishMqMessage<T>(MqMessageDto<T> mqMessageDto);

        Task<EventConfigurationDto> GetEventConfiguration(string eventName);
        #endregion
    }
}
