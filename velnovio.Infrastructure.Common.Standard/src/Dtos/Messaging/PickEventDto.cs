namespace velnovio.Infrastructure.Common.Standard.Dtos.Messaging
{
    /// <summary>
    /// An item picked from a bin for a picklist.
    /// </summary>
    public class PickEventDto
    {
        public int? BinKey { get; set; }
        public string BinName { get; set; }
        public int ItemKey { get; set; }
        public string ItemNrInt { get; set; }
        public int Quantity { get; set; }
        public string ProgramName { get; set; }
        public string DeviceName { get; set; }
        public string UserName { get; set; }
        public int PicklistNr { get; set; }
    }
}
