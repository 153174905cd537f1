/*
 * Snackbar durations: Indefinite is -2, so Short is -1 and Long 0.
 */
namespace velnovio.MobileShared.Enums
{
    /// <summary>
    /// Durations of the Snackbar
    /// </summary>
    public enum SnackbarDurationEnum
    {
        Indefinite = -2,
        Short,
        Long
    }
}
