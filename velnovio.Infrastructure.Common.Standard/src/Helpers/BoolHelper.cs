using System;

namespace velnovio.Infrastructure.Common.Standard.Helpers
{
    public static class BoolHelper
    {
        /// <summary>
        /// velnovio settings store booleans as text: "true", "1", "yes", "y" (any case) are true;
        /// anything else, and no value, is false.
        /// </summary>
        public static bool ParseVelnovioBool(string value)
        {
            switch (value?.Trim().ToLowerInvariant())
            {
                case "true":
                case "1":
                case "yes":
                case "y":
                    return true;
                default:
                    return false;
            }
        }
    }
}
