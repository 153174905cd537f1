namespace velnovio.MobileShared.Enums
{
    /// <summary>
    /// Defines an enum for the types of replenishment program.
    /// </summary>
    public enum ReplenishmentProgramTypeEnum
    {
        /// <summary>
        /// Traditional list form
        /// </summary>
        List,

        /// <summary>
        /// Select bins and jump between using the suggestion box
        /// </summary>
        Pick,

        /// <summary>
        /// Select source bin and jump between using the suggestion box
        /// </summary>
        Put,
    }
}
