/*
 * Wraps a single EditItemBundleEnum value stating whether the user may edit a bundle.
 */
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class VelnovioIsBundleEditableDto
    {
        public EditItemBundleEnum CanUserEditBundle { get; set; }
    }
}
