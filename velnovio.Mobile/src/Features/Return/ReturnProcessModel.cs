/*
 * Carries the state shared by the return screens: the return and its invoice, the invoice lines,
 * the reason and quality code tables, the lines currently being processed, and images. Computed
 * properties build the display number, sort the lines, and decide whether the case can be
 * finished.
 */
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.MobileShared.Models.Common;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnProcessModel
    {
        public ReturnDto Return { get; set; }
        public string ReturnNumber
        {
            get
            {
                if (this.ShouldDisplayReturnNumber == false)
                {
                    return null;
                }

                // This line is reached only when Return is non-null. For example, Id 42 gives
                // "RET42".
                return $"RET{this.Return.Id}";
            }
        }
        public InvoiceDto Invoice { get; set; }

        public IList<InvoiceLineModel> InvoiceItems { get; set; }

        public IList<InvoiceLineModel> InvoiceItemsSorted
        {
            // Ordering by a bool puts false first, so lines without a return come before lines
            // that have one. Each read builds a new list.
            get { return this.InvoiceItems.OrderBy(x => x.HasReturn).ToList(); }
        }

        public IList<CodeTableValueDto> Reasons { get; set; }
        public IList<CodeTableValueDto> ItemQualities { get; set; }

        public IList<SelectedReturnLine> CurrentLines { get; set; }

        public bool CanFinishReturnCase
        {
            // Finishing needs at least one invoice line with a return and ReturnCaseCreated set to
            // true.
            get { return this.InvoiceItems.Any(x => x.HasReturn) && this.ReturnCaseCreated; }
        }

        public bool ReturnCaseCreated { get; set; }

        public bool ShouldDisplayReturnNumber
        {
            get { return this.Return != null; }
        }
    
        public IList<ReturnDto> OpenReturnCases { get; set; }

        /// <summary>
        /// When this is true, ReturnItemQualityViewModel.ShouldDisplayAdditionalControls is false.
        /// </summary>
        public bool ReturnAll { get; set; }

        public IList<ImageSource> Images { get; set; }


    }
}
