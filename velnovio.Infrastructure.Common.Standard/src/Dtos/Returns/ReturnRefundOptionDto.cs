/*
 * Holds one refund option as a code-table style entry with id, table type, code and description.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Return;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnRefundOptionDto {

        public int Id { get; set; }
        public int CodeTableType { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
