/*
 * User name, email, full name and session id recorded for an MFA login.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class MFALoginLogDto
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
        public string SessionId { get; set; }

    }
}
