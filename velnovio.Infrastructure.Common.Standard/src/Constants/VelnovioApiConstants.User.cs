/*
 * Holds user and role routes under api/v0.2/users. They cover permission and role checks, user
 * roles, history and details, passwords, location change, role editing and permission changes.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class User
        {
            public const string Prefix = "api/v0.2/users";
            public const string Role = "role/";
            public const string ValidatePermission = "permission/{permission}";
            public const string ValidateRole = "role/{role}";
            public const string GetUserRoles = "{id:int:min(1)}/roles";
            public const string GetUserHistory = "{id:int:min(1)}/history";
            public const string UpdateUser = "{id:int:min(1)}/details";
            /// <summary>
            /// username has no constraint, so a path such as someuser/password binds the name as
            /// text.
            /// </summary>
            public const string UpdateUserPassword = "{username}/password";
            public const string ChangeLocation = "changeLocation";
            public const string Users = "Users";
            public const string Roles = "Roles";
            public const string DeleteRole = "roles/{id:int:min(1)}/";
            public const string AddRoleToUser = "{id:int:min(1)}/Roles"; //Adds roles to a specific user
            public const string Reset = "reset";
            /// <summary>
            /// Starts with a slash, as Check below does. As an attribute route it would not be
            /// joined to the controller prefix; appended to another path, it brings its own
            /// separator.
            /// </summary>
            public const string Password = "/password";
            public const string Check = "/check";
            public const string Me = "Me";
            /// <summary>
            /// A full v0.1 path, not a segment, so appending it to Prefix would give
            /// api/v0.2/users/api/v0.1/User/Me/Details.
            /// </summary>
            public const string MyDetails = "api/v0.1/User/Me/Details";
            /// <summary>
            /// Same text as DeleteRole, so the two actions are told apart only by something outside
            /// the path.
            /// </summary>
            public const string UpdateRole = "roles/{id:int:min(1)}/";
            public const string Permissions = "roles/{id:int:min(1)}/permissions";
            public const string GetRole = "role/{id:int:min(1)}/";
            public const string AddPermissions = "roles/{id:int:min(1)}/permissions/add";
            public const string RemovePermissions = "roles/{id:int:min(1)}/permissions/remove";
            public const string UpdateMultipleUsers = "details";
            public const string Base = "User/";
        }
    }
}
