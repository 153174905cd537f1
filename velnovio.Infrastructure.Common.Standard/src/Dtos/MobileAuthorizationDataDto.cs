/*
 * Bundles what a mobile client gets after signing in: the response cookies, an authorization
 * header token, permission names, optional user name and email details and a password expiry time.
 * Both filled constructors also copy the .ASPXAUTH cookie out of the list into Cookie.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class MobileAuthorizationDataDto
    {
        /// <summary>
        /// Starts with an empty cookie list. Cookie, Permissions and the user fields stay null.
        /// </summary>
        public MobileAuthorizationDataDto()
        {
            Cookies = new List<Cookie>();
        }

        public MobileAuthorizationDataDto(IList<Cookie> cookies, string authorizationHeaderToken, IList<string> permissions, DateTime? passwordExpiresOn = null)
        {
            Cookies = cookies;
            AuthorizationHeaderToken = authorizationHeaderToken;
            Permissions = permissions;
            // The name match is exact and case-sensitive. If no cookie has that name, Cookie is
            // null. A null cookies list makes FirstOrDefault throw ArgumentNullException.
            Cookie = cookies.FirstOrDefault(x => x.Name.Equals(".ASPXAUTH"));
            PasswordExpiresOn = passwordExpiresOn;
        }

        public MobileAuthorizationDataDto(IList<Cookie> cookies, string authorizationHeaderToken, IList<string> permissions, string email, string fullName, string firstName, string lastName, DateTime? passwordExpiresOn = null)
        {
            UserEmail = email;
            UserFullName = fullName;
            UserFirstName = firstName;
            UserLastName = lastName;
            Cookies = cookies;
            AuthorizationHeaderToken = authorizationHeaderToken;
            Permissions = permissions;
            Cookie = cookies.FirstOrDefault(x => x.Name.Equals(".ASPXAUTH"));
            PasswordExpiresOn = passwordExpiresOn;
        }

        /// <summary>
        /// Not refreshed when Cookies is replaced later.
        /// </summary>
        public Cookie Cookie { get; set; }
        public IList<Cookie> Cookies { get; set; }
        public string AuthorizationHeaderToken { get; set; }
        public IList<string> Permissions { get; set; }
        public string UserEmail { get; set; }
        public string UserFullName { get; set; }
        public string UserFirstName { get; set; }
        public string UserLastName { get; set; }
        public DateTime? PasswordExpiresOn { get; set; }

    }
}
