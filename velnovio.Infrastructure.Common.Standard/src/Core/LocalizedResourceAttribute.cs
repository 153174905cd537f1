using System;

namespace velnovio.Infrastructure.Common.Standard.Core
{
    /// <summary>
    /// Names the resource class that holds the descriptions of an enum's members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class LocalizedResourceAttribute : Attribute
    {
        public LocalizedResourceAttribute(Type resourceType)
        {
            ResourceType = resourceType;
        }

        public Type ResourceType { get; }
    }
}
