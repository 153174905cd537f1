/*
 * Result of putting into a box: the box key and number, action and description text, and a box
 * color string.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class PutIntoBoxResultDto
    {
        public int BoxKey { get; set; }
        public int BoxNr { get; set; }
        public string Action { get; set; }
        public string Description { get; set; }
        public string BoxColor { get; set; }
    }
}
