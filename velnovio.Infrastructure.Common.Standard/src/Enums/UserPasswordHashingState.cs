/*
 * Password hashing migration states from Off at 0 to MigrationFinished at 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum UserPasswordHashingState
    {
        Off,
        DoTheMigration,
        MigrationInProgress,
        MigrationFinished
    }
}
