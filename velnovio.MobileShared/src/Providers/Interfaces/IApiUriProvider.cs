/*
 * Supplies the API endpoint both as a string and as a Uri.
 */
namespace velnovio.MobileShared.Providers.Interfaces
{
    using System;

    public interface IApiUriProvider
    {
        string Endpoint { get; }
        Uri Uri { get; }
    }
}
