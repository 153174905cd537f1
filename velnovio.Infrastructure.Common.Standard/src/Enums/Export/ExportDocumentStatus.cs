namespace velnovio.Infrastructure.Common.Standard.Enums.Export
{
    /// <summary>
    /// Represent the export documents state
    /// </summary>
    public enum ExportDocumentStatus
    {
        /// <summary>
        /// Values start at 6; 0 matches no status.
        /// </summary>
        Pending = 6,
        Generating = 7,
        Complete = 8,
        Failed = 9
    }
}
