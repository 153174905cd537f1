/*
 * Marks types that expose a settable flag for showing a busy indicator.
 */
namespace velnovio.MobileShared.Interfaces.Core
{
    public interface IHaveActivityIndicator
    {
        bool IsActivityIndicatorVisible { get; set; }
    }
}
