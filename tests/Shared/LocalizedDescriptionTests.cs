/*
 * Tests that an enum member's default localized description yields translated text, either from
 * the resource table or from its key.
 */
using System.Linq;
using System.Reflection;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using Xunit;

namespace velnovio.Tests.Shared
{
    public class LocalizedDescriptionTests
    {
        /// <summary>
        /// Finds the member's field by its name and takes its one Default-type attribute. Single
        /// throws if there is none or more than one.
        /// </summary>
        private static LocalizedDescriptionAttribute DefaultOf<T>(T member)
        {
            return typeof(T).GetField(member.ToString()).GetCustomAttributes<LocalizedDescriptionAttribute>()
                .Single(a => a.Type == LocalizedDescriptionType.Default);
        }

        [Fact]
        public void DefaultDescriptionIsReadFromTheResourceTableOrFallsBackToTheKey()
        {
            // The two members together cover the two ways the translated text is found.
            Assert.Equal("Received", DefaultOf(ReturnStatusEnum.Received).TranslatedDescription);
            Assert.Equal("Internal code 2", DefaultOf(ItemCodeTypeEnum.InternalCode2).TranslatedDescription);
        }
    }
}
