/*
 * Attribute holding a resource key, which is turned into display text through the shared resource
 * manager.
 */
using System;

namespace velnovio.MobileShared.Resources
{

    public class LocalizedDisplayNameAttribute : Attribute
    {

        protected readonly string _resourceName;

        public LocalizedDisplayNameAttribute(string resourceName)
        {

            // Set key identifier for key in resource file
            _resourceName = resourceName;

        }

        /// <summary>
        /// Looked up on each read, so the text follows the current UI culture.
        /// </summary>
        public string DisplayName => VelnovioMobileResource.ResourceManager.GetString(_resourceName);

    }

}
