/*
 * One stock movement type: its id, operation id, type and name, whether it is the default, and
 * whether to ask for it in the GUI.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class StockMovementTypeDto
    {
        public int Id { get; set; }

        public int OperationId { get; set; }

        public string Type { get; set; }

        public string Name { get; set; }

        public bool IsDefault { get; set; }

        public bool AskInGui { get; set; }
    }
}
