namespace velnovio.Infrastructure.Common.Standard.Enums
{
    /// <summary>
    /// Picklist picking progress enum
    /// </summary>
    public enum PicklistPickingProgressEnum
    {
        /// <summary>
        /// Open
        /// </summary>
        Open = 1,
        /// <summary>
        /// Inprogress
        /// </summary>
        Inprogress = 2,
        /// <summary>
        /// Done
        /// </summary>
        Done = 3
    }
}
