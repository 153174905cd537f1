namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    /// <summary>
    /// Minimal key, number and location of a full box.
    /// </summary>
    public class FullBoxDto
    {
        public int BoxKey { get; set; }
        public int BoxNr { get; set; }
        public string LocationId { get; set; }
    }
}
