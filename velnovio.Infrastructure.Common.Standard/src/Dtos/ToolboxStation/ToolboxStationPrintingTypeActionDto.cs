/*
 * Holds one list of print actions for each document kind: shipping label, delivery note, invoice,
 * return form, invoice document, invoice package document and external label.
 */
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ToolboxStation
{
    public class ToolboxStationPrintingTypeActionDto
    {
        /// <summary>
        /// These are public fields, not properties, and every list starts null.
        /// </summary>
        public List<PrintActionDto> ShippingLabelActionList;
        public List<PrintActionDto> DeliveryNoteActionList;
        public List<PrintActionDto> InvoiceActionList;
        public List<PrintActionDto> ReturnFormActionList;
        public List<PrintActionDto> InvoiceDocumentActionList;
        public List<PrintActionDto> InvoicePackageDocumentActionList;
        public List<PrintActionDto> ExternalLabelActionList;
    }
}
