/*
 * Licensing session kinds by client; values are explicit and skip 3 and 4.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum LicensingSessionTypeEnum
    {
        Desktop = 1,
        Web = 2,
        Mobile = 5,
    }
}
