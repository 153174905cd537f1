using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Infrastructure.Common.Standard.Core;

namespace velnovio.Infrastructure.Common.Standard.Interfaces.Factories
{
    /// <summary>
    /// Interface for the http client factory.
    /// </summary>
    public interface IVelnovioHttpClientFactory
    {
        /// <summary>
        /// The IOC will create the instance of this interface, so this is the factory responsible for creating the VelnovioHttpClient.
        /// </summary>
        /// <param name="controllerPath">The controller path of the message and the web api.</param>
        /// <returns>A new instance of the VelnovioHttpClient</returns>
        VelnovioHttpClient Create(string controllerPath);
    }
}
