/*
 * Sorts the code list kinds into two sets, Normal and ObjectSpecific, through one static
 * dictionary that callers read by group.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public class CodeListDefinition
    {   //First add the code list here with the normal ones and then do other things in the cshtml files or wherever when needed
        /// <summary>
        /// All callers share this instance. readonly fixes only the reference, so the dictionary
        /// and its lists can still be changed at run time, and every reader would see the change.
        /// Reading a group that is not a key through the indexer throws KeyNotFoundException, and a
        /// kind listed in neither group is found under neither key. Normal holds 26 kinds,
        /// beginning with CodeListTypeEnum.none. ObjectSpecific holds 5, such as
        /// ItemNameForSupplier and ReportDefinition.
        /// </summary>
        public static readonly Dictionary<CodeListGroupTypeEnum, List<CodeListTypeEnum>> Dictionary = new Dictionary<CodeListGroupTypeEnum, List<CodeListTypeEnum>>
        {
            {
                CodeListGroupTypeEnum.Normal, new List<CodeListTypeEnum>
                {
                    CodeListTypeEnum.none,
                    CodeListTypeEnum.ItemCodeShop,
                    CodeListTypeEnum.ItemBarcode,
                    CodeListTypeEnum.ItemCodeSupplier,
                    CodeListTypeEnum.ItemName,
                    CodeListTypeEnum.ItemNameActiveAndAvailableOnly,
                    CodeListTypeEnum.LocationName,
                    CodeListTypeEnum.CountryName,
                    CodeListTypeEnum.CategoryName,
                    CodeListTypeEnum.CategoryNameCode,
                    CodeListTypeEnum.SupplierName,
                    CodeListTypeEnum.ActiveSupplierName,
                    CodeListTypeEnum.ItemCodeTypeName,
                    CodeListTypeEnum.EditableItemCodeTypeName,
                    CodeListTypeEnum.ItemCodeInternal,
                    CodeListTypeEnum.ItemCodeScannable,
                    CodeListTypeEnum.SupplierCode,
                    CodeListTypeEnum.ShippingVendor,
                    CodeListTypeEnum.ShippingVendorCode,
                    CodeListTypeEnum.Payment,
                    CodeListTypeEnum.PaymentCode,
                    CodeListTypeEnum.Tag,
                    CodeListTypeEnum.CountryGroup,
                    CodeListTypeEnum.Shop,
                    CodeListTypeEnum.Color,
                    CodeListTypeEnum.Channel
                    }
            },
            {
                CodeListGroupTypeEnum.ObjectSpecific, new List<CodeListTypeEnum>
                {
                    CodeListTypeEnum.ItemNameForSupplier,
                    CodeListTypeEnum.ItemCodeSupplierForSupplier,
                    CodeListTypeEnum.ItemCodeInternalForSupplier,
                    CodeListTypeEnum.SuppliersForReportDefinition,
                    CodeListTypeEnum.ReportDefinition
                    }
            }
        };
    }
}
