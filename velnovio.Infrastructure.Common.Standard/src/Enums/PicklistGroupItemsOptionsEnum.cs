namespace velnovio.Infrastructure.Common.Standard.Enums
{
    /// <summary>
    /// Enumeration for list of Picklist group items options
    /// </summary>
    public enum PicklistGroupItemsOptionsEnum
    {
        /// <summary>
        /// None group items option enum
        /// </summary>
        None = 0,
        /// <summary>
        /// Items group items option enum
        /// </summary>
        Items = 1,
        /// <summary>
        /// Items and bin group items option enum
        /// </summary>
        ItemsAndBin = 2
    }
}
