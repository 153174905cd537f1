/*
 * Defines the filter for searching returns on top of the paging base: customer, shop, invoice,
 * payment type, amount and creation-date ranges, status, reason, special-case flag and item text.
 * Status can be given as a list, or through ReturnStatusId as a single value kept inside that
 * list.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Paging;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using System;
using System.Collections.Generic;
using System.Linq;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnSearchDto : SearchBaseDto {
        public ReturnSearchDto() {
            ReturnStatusIds = new List<int>();
            ContainsSpecialCase = null;
        }

        public string CustomerNameOrEmail { get; set; }
        public string CustomerNumber { get; set; }
        public string ShopCode { get; set; }
        public string InvoiceNr { get; set; }

        public string PaymentTypeCode { get; set; }
        public decimal? ReturnAmountFrom { get; set; }
        public decimal? ReturnAmountTo { get; set; }
        public DateTime? RecordCreatedOnFrom { get; set; }
        public DateTime? RecordCreatedOnTo { get; set; }

        public List<int> ReturnStatusIds { get; set; }
        /// <summary>
        /// Single-status view of ReturnStatusIds: the getter returns null for a null or empty list
        /// and otherwise the first id, so for [3, 5] it returns 3.
        /// </summary>
        public int? ReturnStatusId {
            get {
                if (ReturnStatusIds == null
                    || !ReturnStatusIds.Any()) {
                    return null;
                }

                return ReturnStatusIds.FirstOrDefault();
            }
            set {
                // Setting replaces the whole list: assigning 4 to [3, 5] leaves [4], and assigning
                // null leaves the list empty.
                ReturnStatusIds.Clear();

                if (value != null) {
                    ReturnStatusIds.Add(value.Value);
                }
            }
        }
        public int? ReturnReasonId { get; set; }

        public bool? ContainsSpecialCase { get; set; }

        public string ItemNameOrNumber { get; set; }

        public string StatusName { get; set; }
        public string ReturnNumber { get; set; }
        public DateTime? RecordCreatedOn { get; set; }
        public DateTime? RecordModifiedOn { get; set; }
    }
}
