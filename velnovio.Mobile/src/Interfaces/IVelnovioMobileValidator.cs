/*
 * Contract for client models that check their own data and report the outcome as a
 * ValidationResult.
 */
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Interfaces
{
    public interface IVelnovioMobileValidator
    {
        /// <summary>
        ///  Method that must be overriden by velnovio Mobile client application models to validate data.
        /// </summary>
        ValidationResult Validate();
    }
}
