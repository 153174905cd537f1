/*
 * User roles with explicit values 0 to 7; VelnovioAdministrator is 0 and so the default value.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum UserRolesEnum
    {
        VelnovioAdministrator = 0,
        VelnovioUser = 1,   
        ReturnsManager = 2,
        POSUser = 3,
        POSAdministrator = 4,
        Login = 5,
        Tabs = 6,
        ScanNotAllowed = 7
    }
}
