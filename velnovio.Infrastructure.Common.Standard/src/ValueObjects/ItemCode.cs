using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.ValueObjects
{
    /// <summary>
    /// One code of an item (barcode, shop, internal or supplier code).
    /// </summary>
    public class ItemCode
    {
        public ItemCodeTypeEnum Type { get; set; }
        public string Value { get; set; }
        public bool IsDefault { get; set; }
        public bool Scannable { get; set; }
    }
}
