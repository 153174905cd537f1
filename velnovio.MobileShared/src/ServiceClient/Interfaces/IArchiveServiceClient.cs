/*
 * Restores an order by id for a given username and returns a bool asynchronously.
 */
namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    using System.Threading.Tasks;

    public interface IArchiveServiceClient
    {
        Task<bool> RestoreOrder(int orderId, string username);
    }
}
