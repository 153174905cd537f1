/*
 * Returns the IApplication implementation for the running platform, so shared code never has to
 * reference platform types.
 */
namespace velnovio.MobileShared.Providers.Interfaces
{
    using velnovio.MobileShared.Interfaces;

    /// <summary>
    /// Provides correct platform implementation for <see cref="IApplication"/>
    /// </summary>
    public interface IApplicationProvider
    {
        IApplication GetApplicationService();
    }
}
