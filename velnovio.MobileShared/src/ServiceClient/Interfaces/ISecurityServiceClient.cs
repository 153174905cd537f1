/*
 * Declares one awaitable login call that takes username, password and client id strings and
 * returns a string. The documented exception covers invalid credentials.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Exceptions;
namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface ISecurityServiceClient
    {
        #region Public Methods and Operators
        /// <exception cref="InvalidUsernameOrPasswordException"></exception>
        Task<string> LogIn(string username, string password, string clientId);
        #endregion
    }
}
