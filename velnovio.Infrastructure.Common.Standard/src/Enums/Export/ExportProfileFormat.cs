namespace velnovio.Infrastructure.Common.Standard.Enums.Export
{
    /// <summary>
    /// ExportProfileFormat
    /// </summary>
    public enum ExportProfileFormat
    {
        /// <summary>
        /// ASCII
        /// </summary>
        ASCII = 1,
        
        /// <summary>
        /// DATEV51
        /// </summary>
        DATEV51 = 2,
        
        /// <summary>
        /// LEXWARE
        /// </summary>
        LEXWARE = 3,
        
        /// <summary>
        /// PERSONALIZED
        /// </summary>
        PERSONALIZED = 4 
    }
}
