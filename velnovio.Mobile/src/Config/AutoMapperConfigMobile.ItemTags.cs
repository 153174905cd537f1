/*
 * Derives tag-based settings for item models within the item mapping profile. One helper picks the
 * item's A/B/C classification tag. The other creates any missing serial number, batch number and
 * best-before date fields and sets whether each is required from the tags.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Mobile.Features.Common;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Features.Relocate;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.MobileShared.Config;

namespace velnovio.Mobile.Config
{
    public partial class AutoMapperConfigMobile
    {
        public partial class ItemMapProfile : Profile
        {
            /// <summary>
            /// Returns the first tag equal to "A", "B" or "C", ignoring case and in the sequence's
            /// own order, so ["x", "b", "A"] gives "b"; with no match it returns null.
            /// </summary>
            private string GetAbcTag(IEnumerable<string> tags)
            {
                return tags.FirstOrDefault(tag => string.Equals(tag, "A", StringComparison.OrdinalIgnoreCase)
                                                  || string.Equals(tag, "B", StringComparison.OrdinalIgnoreCase)
                                                  || string.Equals(tag, "C", StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>
            /// Serial number, batch number and best-before date are required when the item has
            /// the SN, Batch Number and Best Before Date tags ("Batch Number Unique" is no batch management).
            /// </summary>
            private static void SetRequiredFields(IEnumerable<string> tags, ItemInfoModel item)
            {
                // A null tag sequence counts as empty, so all three fields end up not required
                // instead of throwing.
                var tagList = tags?.ToList() ?? new List<string>();
                // Missing fields are created first so the IsRequired assignments below never
                // dereference null, while existing fields keep their values.
                item.SerialNumber = item.SerialNumber ?? new OptionalField<string>();
                item.BatchNumber = item.BatchNumber ?? new OptionalField<string>();
                item.BestBeforeDate = item.BestBeforeDate ?? new OptionalField<DateTime?>();
                // Each flag is overwritten, so a field marked required earlier becomes optional if
                // its tag is absent; the match is exact and case-sensitive, unlike GetAbcTag.
                item.SerialNumber.IsRequired = tagList.Contains(VelnovioMobileConfig.SerialNumberTag);
                item.BatchNumber.IsRequired = tagList.Contains(VelnovioMobileConfig.BatchManagement.BatchNumber);
                item.BestBeforeDate.IsRequired = tagList.Contains(VelnovioMobileConfig.BatchManagement.BestBeforeDate);
            }
        }
    }
}
