/*
 * Declares awaitable sign-in and sign-out calls that return bool. Read-only properties expose the
 * current user, the authentication state and two System.Net cookies.
 */
using System.Net;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Authentication
{
    public interface IAuthenticationService
    {
        Task<bool> SignIn(string username, string password, string clientId);

        Task<bool> SignOut();

        VelnovioMobileUser User { get; }

        Cookie Cookie { get; }
        bool IsAuthenticated { get; }
        Cookie CsrfCookie { get; }
    }
}
