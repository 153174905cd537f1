/*
 * Lets a caller supply a delegate that returns the culture, so the culture is read each time the
 * delegate is invoked rather than fixed at setup.
 */
namespace velnovio.MobileShared.Interfaces
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Sets function for correct culture getter, taken by the class using delay loading.
    /// </summary>
    public interface ICultureGetter
    {
        void SetCultureGetter(Func<CultureInfo> cultureGetter);
    }
}
