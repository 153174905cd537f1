/*
 * Authentication data for a toolbox client: cookies and an authorization header token, plus an Mq
 * token, user name and password, and an SSL certificate as Base64 text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class ToolboxAuthDataDto
    {
        /// <summary>
        /// The empty constructor starts with an empty cookie list. The other constructor stores the
        /// given list reference as it is, even if it is null.
        /// </summary>
        public ToolboxAuthDataDto()
        {
            Cookies = new List<Cookie>();
        }

        public ToolboxAuthDataDto(IList<Cookie> cookies, string authorizationHeaderToken)
        {
            Cookies = cookies;
            AuthorizationHeaderToken = authorizationHeaderToken;
        }

        public IList<Cookie> Cookies { get; set; }
        public string AuthorizationHeaderToken { get; set; }
        public string MqToken { get; set; }
        public string SSLCertificateBase64 { get; set; }
        public string MqUsername { get; set; }
        public string MqPassword { get; set; }
    }
}
