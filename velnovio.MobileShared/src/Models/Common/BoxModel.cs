namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// A customer order box goods are put into.
    /// </summary>
    public class BoxModel
    {
        public int BoxKey { get; set; }
        public int BoxNumber { get; set; }
        public string Description { get; set; }
        public string HexColor { get; set; }
    }
}
