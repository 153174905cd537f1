/*
 * Read-write login settings: the API address as a Uri and the client identifier.
 */
namespace velnovio.MobileShared.Interfaces
{
    using System;

    /// <summary>
    /// Application's login settings.
    /// </summary>
    public interface ILoginSettings
    { 
        Uri ApiUri { get; set; }

        string ClientId { get; set; }
    }
}
