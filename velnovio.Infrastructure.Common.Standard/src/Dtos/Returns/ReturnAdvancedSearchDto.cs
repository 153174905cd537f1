/*
 * Widens the return search filter so shop and payment type take lists of codes, and adds filters
 * for return type, customer lock and replacement order number.
 */
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Enums.Return;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnAdvancedSearchDto : ReturnSearchDto {
        public ReturnAdvancedSearchDto() {
            ShopCode = new List<string>();
            PaymentTypeCode = new List<string>();
            ReturnCustomerLock = null;
        }

        /// <summary>
        /// Hides the string ShopCode of the base class, so code that holds the object as
        /// ReturnSearchDto reads the other property; PaymentTypeCode works the same way.
        /// </summary>
        public List<string> ShopCode { get; set; }
        public List<string> PaymentTypeCode { get; set; }
        public ReturnTypeEnum? ReturnType { get; set; }
        public bool? ReturnCustomerLock { get; set; }
        public int? ReplacementOrderNr { get; set; }
    }
}
