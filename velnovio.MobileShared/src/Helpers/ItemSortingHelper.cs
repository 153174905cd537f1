/*
 * Picklist lines and replenishment lines go through one generic sort, with each overload supplying
 * how to read the manufacturer and item name. The device setting is resolved from the service
 * locator on every call and decides whether the list is sorted or returned in its incoming order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Replenishment;

namespace velnovio.MobileShared.Helpers
{
    /// <summary>
    /// Orders the items to pick as the device's sorting setting says: as the server sent them, or
    /// by manufacturer and item name.
    /// </summary>
    public static class ItemSortingHelper
    {
        public static List<PicklistDetailDto> OrderItems(IEnumerable<PicklistDetailDto> items)
        {
            return OrderItems(items, x => x.Manufacturer, x => x.Item?.Name);
        }

        public static List<ReplenishmentLineItemModel> OrderItems(IEnumerable<ReplenishmentLineItemModel> items)
        {
            return OrderItems(items, x => x.Manufacturer, x => x.ItemName);
        }

        private static List<T> OrderItems<T>(IEnumerable<T> items, Func<T, string> manufacturer, Func<T, string> itemName)
        {
            // A null sequence gives an empty list rather than an exception.
            var list = items?.ToList() ?? new List<T>();
            if (ServiceLocator.Instance.Resolve<IAppSettings>().DefaultSortingType != SortingTypeEnum.ByManufacturerAndItemName)
            {
                return list;
            }

            // The comparison is culture-aware and ignores case, so "acme" and "ACME" count as one
            // manufacturer, whose items are then ordered by name.
            return list.OrderBy(manufacturer, StringComparer.CurrentCultureIgnoreCase)
                .ThenBy(itemName, StringComparer.CurrentCultureIgnoreCase)
                .ToList();
        }
    }
}
