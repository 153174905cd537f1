/*
 * Maps the listed UserRolesEnum values to readable role text.
 */
using Newtonsoft.Json;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public static class UserRolesEnumExtensions
    {
        /// <summary>
        /// Several results differ from the enum name: VelnovioAdministrator gives "velnovio
        /// Administrator" and POSUser gives "POS User". ReturnsManager and ScanNotAllowed come back
        /// unchanged.
        /// </summary>
        public static string ToDescription(this UserRolesEnum enumValue)
        {
            switch (enumValue)
            {
                case UserRolesEnum.VelnovioAdministrator:
                    return "velnovio Administrator";
                case UserRolesEnum.VelnovioUser:
                    return "velnovio User";
                case UserRolesEnum.ReturnsManager:
                    return "ReturnsManager";
                case UserRolesEnum.POSUser:
                    return "POS User";
                case UserRolesEnum.POSAdministrator:
                    return "POS Administrator";
                case UserRolesEnum.Login:
                    return "Login";
                case UserRolesEnum.Tabs:
                    return "Tabs";
                case UserRolesEnum.ScanNotAllowed:
                    return "ScanNotAllowed";
                // Any value not listed, including an arbitrary integer cast to the enum, gives
                // null, so callers must handle a missing description.
                default:
                    return null;
            }
        }
    }
}
