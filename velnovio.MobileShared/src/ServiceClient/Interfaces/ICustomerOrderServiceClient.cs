/*
 * Declares awaitable order-line calls keyed by an integer order-line id: putting a line into a
 * box, splitting it and reading its OrderLineStatesEnum status.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using
    
    #endregion

    public interface ICustomerOrderServiceClient
    {
        #region Public Methods and Operators
        Task<PutIntoBoxResultDto> PutIntoBox(int orderlineId, PutIntoBoxDto dto);
        
        /// <summary>
        /// Here itemId is an optional string that defaults to null, while other calls take an int
        /// item id.
        /// </summary>
        Task<bool> IsSerialNumberUnique(string serialNumber, string itemId = null);

        Task<SplitOrderLineResultDto> Split(int orderlineId, SplitOrderLineDto dto);

        Task<OrderLineStatesEnum> GetOrderlineStatus(int orderlineId);
        #endregion
    }
}
