namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    /// <summary>
    /// A transport bin that carries the goods of a stock document.
    /// </summary>
    public class TransportBinDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
