namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// A stock movement type the user can choose for a stock operation.
    /// </summary>
    public class StockMovementTypeModel
    {
        public int Id { get; set; }
        public int OperationId { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public bool AskInGui { get; set; }
    }
}
