/*
 * Request for splitting an order line: a new quantity and status code, plus optional bin, picklist
 * and terminal ids.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class SplitOrderLineDto
    {
        public int NewQuantity { get; set; }

        public string NewStatusCode { get; set; }

        public int? BinId { get; set; }
        public int? PicklistId { get; set; }
        /// <summary>
        /// TerminalId is a public field rather than a property, so code that reflects only over
        /// properties will not see it.
        /// </summary>
        public int? TerminalId;
    }
}
