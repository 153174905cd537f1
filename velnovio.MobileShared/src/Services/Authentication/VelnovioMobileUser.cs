/*
 * Holds a user's credentials, name, email, client id and permission list, all set once in the
 * constructor. It answers whether the user holds a single permission or every permission in a set.
 * Both checks compare strings through Contains on the stored permission list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace velnovio.MobileShared.Services.Authentication
{
    public class VelnovioMobileUser
    {
        /// <summary>
        /// First name, last name and email default to empty strings when omitted; the other values
        /// are stored as passed.
        /// </summary>
        public VelnovioMobileUser(string username, string password, string clientId, IList<string> permissions, DateTime? passwordExpiresOn, string firstName = "", string lastName = "", string email = "")
        {
            Username = username;
            Password = password;
            ClientId = clientId;
            Permissions = permissions;
            PasswordExpiresOn = passwordExpiresOn;
            FirstName = firstName;
            LastName = lastName;
            Email = email;
        }

        public string                               Username            { get; private set; }
        public string                               Password            { get; private set; }
        public string                               ClientId            { get; private set; }
        public IList<string>                        Permissions         { get; private set; }
        public DateTime?                            PasswordExpiresOn   { get; private set; }
        public string                               FirstName           { get; private set; }
        public string                               LastName            { get; private set; }
        public string                               Email               { get; private set; }

        public bool HasPermissions(IList<string> requiredPermissions)
        {
            // All returns true for an empty requirement list, so an empty set always passes, and
            // Permissions is not read in that case.
            return requiredPermissions.All(x => Permissions.Contains(x));
        }

        public bool HasPermission(string requiredPermission)
        {
            // The match uses the list's own Contains, so whether case matters depends on the list
            // passed in.
            return Permissions.Contains(requiredPermission);
        }
    }
}
