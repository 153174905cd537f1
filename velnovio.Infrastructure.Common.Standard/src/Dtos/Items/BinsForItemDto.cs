/*
 * One bin holding an item: bin id, name, group and quantity, plus an integer named Column1.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class BinsForItemDto
    {
        public string BinLocID { get; set; }
        public string BinName { get; set; }
        public Int32 BinItemQty { get; set; }
        public Int32 Column1 { get; set; }
        public string BinGroup { get; set; }
    }
}
