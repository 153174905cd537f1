/*
 * Holds shipping vendor routes under a base named Vendor, covering enabled, supported,
 * functionality, code lookup, delete, history and location match.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ShippingVendor
        {
            public const string Vendor = "api/v0.2/shipping/shippingvendor";
            public const string Enabled = "enabled";
            public const string Supported = "supported";
            public const string Functionality = "functionality";
            public const string Code = "{code}";
            public const string Delete = "{Id:int:min(0)}";
            public const string History = "{id:int:min(1)}/history";
            /// <summary>
            /// {id} has no constraint here, while History needs an int of at least 1 and Delete one
            /// of at least 0.
            /// </summary>
            public const string LocationMatch = "{id}/locationmatch";
        }
    }
}
