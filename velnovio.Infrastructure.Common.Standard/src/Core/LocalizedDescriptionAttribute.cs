using System;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Core
{
    /// <summary>
    /// Resource key of an enum member's description; a member may carry a Default and an Alternative one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class LocalizedDescriptionAttribute : Attribute
    {
        public LocalizedDescriptionAttribute(string key, LocalizedDescriptionType type = LocalizedDescriptionType.Default)
        {
            Key = key;
            Type = type;
        }

        public string Key { get; }

        public LocalizedDescriptionType Type { get; }

        /// <summary>
        /// The text of the key in the current culture, or the key itself when no resource has it.
        /// </summary>
        public string TranslatedDescription => VelnovioResource.ResourceManager.GetString(Key, VelnovioResource.Culture) ?? Key;
    }
}
