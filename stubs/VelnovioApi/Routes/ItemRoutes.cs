// Stand-in for the velnovio REST server: api/v0.2/items and api/v0.2/itemstock – item lookup and the stock operations.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using velnovio.Domain.Common.Standard.Factories;
using velnovio.Domain.Common.Standard.ValueObjects;
using velnovio.Infrastructure.Common.Standard.Constants;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums.Delivery;
using velnovio.Infrastructure.Common.Standard.Enums.SupplierOrder;

namespace VelnovioApi.Routes
{
    public static class ItemRoutes
    {
        private const string Root = "/api/v0.2/items";
        private const string Reason = "velnovio Mobile";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(Root, (HttpContext context) =>
            {
                var id = Api.QueryInt(context, "id");
                if (id != null)
                {
                    return store.FindItem(id) is { } item ? Api.Json(store.ToItemInfo(item)) : Api.NotFound($"Item {id} does not exist.");
                }

                return Api.Json(QuickSearch(store, Api.Query(context, "itemName") ?? string.Empty, Api.Query(context, "locationCode")));
            });

            // Unknown codes answer 200 with null: the app shows "not found" for null only.
            app.MapGet(Root + "/mobile", (HttpContext context) =>
            {
                var code = Api.Query(context, "barcode");
                var location = Api.Query(context, "locationId");
                var item = store.FindItemByCode(code);
                if (item != null || string.IsNullOrWhiteSpace(code))
                {
                    return Api.Json(store.ToItemInfo(item, location));
                }

                var gs1 = BarcodeFactory.Instance.CreateFromString(code.Trim(), gtin14Parsing: true) as BarcodeGs1;
                item = gs1 == null ? null : store.FindItemByCode(gs1.Value);
                return Api.Json(item == null ? null : store.ToItemInfo(item, location, null, Store.Blank(gs1.BatchNumber), gs1.BestBefore));
            });

            app.MapPut(Root + "/puttostock", async (HttpContext context) =>
            {
                var rows = await Api.Body<List<StockOperationDto>>(context) ?? new List<StockOperationDto>();
                var error = store.AllOrNothing(() =>
                {
                    foreach (var row in rows)
                    {
                        var bin = store.FindBin(row.BinName, row.LocationId);
                        if (bin == null || store.FindItem(row.ItemId) == null || row.Quantity <= 0)
                        {
                            return bin == null ? $"Bin {row.BinName} does not exist." : row.Quantity <= 0 ? "The quantity must be greater than 0." : $"Item {row.ItemId} does not exist.";
                        }

                        store.AddStock(bin.Id, row.ItemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate, row.Quantity, row.UserName ?? Api.UserName(context),
                            "PutToStock", row.Reason, row.StockMovementOperationId, row.StockMovementTypeId);
                    }

                    return null;
                });
                return error == null ? Api.Ok() : Api.BadRequest(error);
            });

            app.MapPut(Root + "/takefromstock", async (HttpContext context) =>
            {
                var rows = await Api.Body<List<StockOperationDto>>(context) ?? new List<StockOperationDto>();
                var error = store.AllOrNothing(() =>
                {
                    foreach (var row in rows)
                    {
                        var bin = store.FindBin(row.BinName, row.LocationId);
                        var message = bin == null
                            ? $"Bin {row.BinName} does not exist."
                            : store.TakeStock(bin.Id, row.ItemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate, row.Quantity, row.UserName ?? Api.UserName(context),
                                "TakeFromStock", row.Reason, row.StockMovementOperationId, row.StockMovementTypeId);
                        if (message != null)
                        {
                            return message;
                        }
                    }

                    return null;
                });
                return error == null ? Api.Ok() : Api.BadRequest(error);
            });

            app.MapPut(Root + "/relocate", async (HttpContext context) =>
            {
                var dto = await Api.Body<RelocateItemDto>(context);
                var operations = dto?.StockOperationDtos ?? new List<RelocateStockOperationDto>();
                var location = operations.FirstOrDefault()?.LocationId;
                var source = store.FindBin(dto?.SourceBin, location);
                var destination = store.FindBin(dto?.DestinationBin, location);
                if (source == null || destination == null)
                {
                    return Api.BadRequest($"Bin {(source == null ? dto?.SourceBin : dto?.DestinationBin)} does not exist.");
                }

                var error = store.AllOrNothing(() =>
                {
                    foreach (var operation in operations)
                    {
                        var from = operation.TakeFromStockInventoryKey;
                        var to = operation.PutToStockInventoryKey ?? from;
                        var user = operation.UserName ?? Api.UserName(context);
                        var message = store.TakeStock(source.Id, operation.ItemId, from?.SerialNumber, from?.BatchNumber, from?.BestBeforeDate, operation.Quantity, user, "Relocate", operation.Reason);
                        if (message != null)
                        {
                            return message;
                        }

                        store.AddStock(destination.Id, operation.ItemId, to?.SerialNumber, to?.BatchNumber, to?.BestBeforeDate, operation.Quantity, user, "Relocate", operation.Reason);
                    }

                    return null;
                });
                return error == null ? Api.Ok() : Api.BadRequest(error);
            });

            app.MapPut(Root + "/relocate/all", async (HttpContext context) =>
            {
                var dto = await Api.Body<RelocateBinDto>(context);
                var source = store.FindBin(dto?.SourceBin?.Id) ?? store.FindBin(dto?.SourceBin?.Name, dto?.SourceBin?.LocationCode);
                var destination = store.FindBin(dto?.DestinationBin?.Id) ?? store.FindBin(dto?.DestinationBin?.Name, dto?.DestinationBin?.LocationCode);
                if (source == null || destination == null)
                {
                    return Api.BadRequest("The source or destination bin does not exist.");
                }

                if (source.Id == destination.Id)
                {
                    return Api.BadRequest("Source and destination bin are the same.");
                }

                foreach (var row in store.StockOf(source.Id).ToList())
                {
                    store.MoveStock(source.Id, destination.Id, row.ItemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate, row.Quantity, Api.UserName(context), "RelocateAll", dto.Reason ?? Reason);
                }

                return Api.Ok();
            });

            app.MapPut(Root + "/inventory", async (HttpContext context) =>
            {
                var dto = await Api.Body<InventoryDto>(context);
                var bin = store.FindBin(dto?.BinName, dto?.LocationCode);
                if (bin == null)
                {
                    return Api.BadRequest($"Bin {dto?.BinName} does not exist.");
                }

                var counted = (dto.QuantityOperation ?? Enumerable.Empty<ItemQuantityOperationDto>()).ToList();
                if (counted.Any(c => c.Quantity < 0 || store.FindItem(c.ItemId) == null))
                {
                    return Api.BadRequest("An item does not exist or a quantity is negative.");
                }

                var user = Api.UserName(context);
                var itemIds = counted.Select(c => c.ItemId).ToList();
                if (dto.SetRemainingItemsInBinToZero)
                {
                    itemIds.AddRange(store.StockOf(bin.Id).Select(s => s.ItemId));
                    foreach (var row in store.StockOf(bin.Id).ToList().Where(row => !counted.Any(c => c.ItemId == row.ItemId
                                 && Store.SameText(c.BatchNumber, row.BatchNumber) && Store.SameDate(c.BestBeforeDate, row.BestBeforeDate)
                                 && (string.IsNullOrWhiteSpace(c.SerialNumber) || Store.SameText(c.SerialNumber, row.SerialNumber)))))
                    {
                        store.SetStock(bin.Id, row.ItemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate, 0, user, dto.Reason ?? Reason);
                    }
                }

                foreach (var count in counted)
                {
                    store.SetStock(bin.Id, count.ItemId, count.SerialNumber, count.BatchNumber, count.BestBeforeDate, count.Quantity, user, count.Reason ?? dto.Reason ?? Reason);
                }

                bin.LastInventoryDate = DateTime.Now;
                foreach (var shortage in store.StockShortages.Where(s => !s.Resolved && s.BinId == bin.Id && itemIds.Contains(s.ItemId)))
                {
                    shortage.Resolved = true;
                }

                return Api.Ok();
            });

            app.MapGet(Root + "/{id:int}/specialinfo", (HttpContext context, int id) =>
            {
                if (store.FindItem(id) == null)
                {
                    return Api.NotFound($"Item {id} does not exist.");
                }

                var location = Api.Query(context, "locationId");
                var limit = Api.QueryInt(context, "qty") ?? 0;
                var result = new List<ItemSpecialInfoDto>();
                foreach (var order in store.CustomerOrders.Where(o => string.Equals(o.LocationCode, location, StringComparison.OrdinalIgnoreCase)))
                {
                    foreach (var line in order.Lines.Where(l => l.ItemId == id && l.PicklistId == null && l.BoxKey == null && !l.Deleted && PicklistRoutes.IsPickable(l)))
                    {
                        var quantity = limit > 0 ? Math.Min(line.Quantity, limit - result.Sum(r => r.Quantity)) : line.Quantity;
                        if (quantity <= 0)
                        {
                            continue;
                        }

                        var classification = order.OneScanShipping ? OnDemandDeliveryClassification.OneScanShipping : OnDemandDeliveryClassification.NormalOrderItem;
                        result.Add(new ItemSpecialInfoDto
                        {
                            Id = line.Id, Is1SS = order.OneScanShipping, Classification = classification,
                            ClassificationDescription = $"{classification} for order {order.OrderNr}", Quantity = quantity
                        });
                    }
                }

                return Api.Json(result);
            });

            app.MapGet(Root + "/{code}/itemfrombarcode/{picklistId:int}", (string code, int picklistId) =>
            {
                var item = store.FindItemByCode(code);
                if (item == null)
                {
                    return Api.NotFound($"No item has the code {code}.");
                }

                var lines = store.OrderLines.Where(l => l.IsOpenOnPicklist && l.ItemId == item.Id && PicklistRoutes.PicklistIds(store, picklistId).Contains(l.PicklistId.Value)).ToList();
                if (!lines.Any())
                {
                    return Api.NotFound($"Item {item.Name} is not on picklist {picklistId}.");
                }

                var orders = lines.Select(store.OrderOf).Distinct().ToList();
                return Api.Json(new ScanInItemInfoDto
                {
                    Id = item.Id,
                    BatchNumberRequired = item.HasTag(ItemTagsConstants.BatchNumber),
                    BestBeforeDateRequired = item.HasTag(ItemTagsConstants.BestBeforeDate),
                    SerialNrRequired = item.HasTag(ItemTagsConstants.SerialNumber),
                    OrderLocked = string.Join(",", orders.Where(o => o.Locked).Select(o => o.OrderNr)),
                    PicLinkLarge = item.ImageUrl,
                    PicLinkSmall = item.ImageUrlSmall,
                    OrderNr = orders.First().OrderNr.ToString(CultureInfo.InvariantCulture)
                });
            });

            app.MapPost("/api/v0.2/itemstock/serial/valid", async (HttpContext context) =>
            {
                var dto = await Api.Body<ValidateSerialDto>(context);
                var serial = dto?.SerialNumber?.Trim();
                return Api.Json(!string.IsNullOrEmpty(serial) && serial.Length <= 200 && serial.All(c => !char.IsControl(c)));
            });

            app.MapGet("/api/v0.2/itemstock/history", (HttpContext context) =>
            {
                var count = Api.QueryInt(context, "resultItemCount") ?? 10;
                var user = Api.UserName(context);
                return Api.Json(store.ScanInHistory.Where(h => string.Equals(h.UserName, user, StringComparison.OrdinalIgnoreCase))
                    .Select(h => h.Entry).OrderByDescending(e => e.CreateDate).Take(count).ToList());
            });
        }

        private static List<ItemQuickSearchResultDto> QuickSearch(Store store, string term, string locationCode)
        {
            var now = DateTime.Now;
            return store.Items
                .Where(i => Api.Contains(i.Name, term) || store.CodesOf(i).Any(c => Api.Contains(c.Value, term)))
                .Take(100)
                .Select(i =>
                {
                    var sold = store.Invoices.Where(v => !v.IsCreditDocument).SelectMany(v => v.Lines.Where(l => l.ItemId == i.Id).Select(l => new { v.InvoiceDate, l.Quantity })).ToList();
                    return new ItemQuickSearchResultDto
                    {
                        Id = i.Id,
                        ItemName = i.Name,
                        ItemNameInternal = i.Description,
                        Category = i.Category,
                        Barcode = i.DefaultBarcode,
                        SupplierItemNumber = i.SupplierCode,
                        SupplierPrice = i.SupplierPrice,
                        Price = i.Price,
                        ItemInternalNumber = i.InternalCode,
                        SupplierCode = store.Suppliers.FirstOrDefault(s => s.Id == i.SupplierId)?.Code,
                        SummaryQuantity = store.Stock.Where(s => s.ItemId == i.Id).Sum(s => s.Quantity),
                        LocationQuantity = locationCode == null ? 0 : store.QuantityAtLocation(locationCode, i.Id),
                        OnHold = store.OrderLines.Where(l => l.ItemId == i.Id && l.IsOpenOnPicklist).Sum(l => l.Quantity),
                        OpenedCustomerOrders = store.OrderLines.Where(l => l.ItemId == i.Id && l.BoxKey == null && !l.Deleted && PicklistRoutes.IsPickable(l)).Sum(l => l.Quantity),
                        OpenedSupplierOrders = store.SupplierOrders.Where(o => o.Status != (int)SupplierOrderStatusEnum.Cls)
                            .SelectMany(o => o.Lines).Where(l => l.ItemId == i.Id).Sum(l => Math.Max(0, l.Quantity - l.DeliveredQuantity)),
                        SoldInLast30Days = sold.Where(s => s.InvoiceDate >= now.AddDays(-30)).Sum(s => s.Quantity),
                        SoldInLast120Days = sold.Where(s => s.InvoiceDate >= now.AddDays(-120)).Sum(s => s.Quantity),
                        SoldInLast365Days = sold.Where(s => s.InvoiceDate >= now.AddDays(-365)).Sum(s => s.Quantity),
                        SmallImageUrl = i.ImageUrlSmall,
                        LargeImageUrl = i.ImageUrl
                    };
                }).ToList();
        }
    }
}
