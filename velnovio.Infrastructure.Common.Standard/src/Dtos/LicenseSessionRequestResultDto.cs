/*
 * Answer to a licensing session request: the session id, whether the session is valid, and a
 * result code with its message.
 */
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class LicenseSessionRequestResultDto
    {
        public string SessionId { get; set; }
        public bool SessionIsValid { get; set; }
        public string ResultCode { get; set; }
        public string ResultMessage { get; set; }
    }
}
