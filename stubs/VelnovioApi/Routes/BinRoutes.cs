// Stand-in for the velnovio REST server: api/v0.2/bins – bins, stock per bin, picklist reservations and transport bins.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;

namespace VelnovioApi.Routes
{
    public static class BinRoutes
    {
        private const string Root = "/api/v0.2/bins";

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(Root, (HttpContext context) =>
            {
                var location = Api.Query(context, "forLocation");
                var binName = Api.Query(context, "binName");
                var withReturnLocations = Api.QueryBool(context, "includeReturnLocations") == true;
                return Api.Json(store.Bins
                    .Where(b => location == null
                                || string.Equals(b.LocationCode, location, StringComparison.OrdinalIgnoreCase)
                                || withReturnLocations && store.FindLocation(b.LocationCode)?.IsReturnLocation == true)
                    .Where(b => binName == null || string.Equals(b.Name, binName, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(b => b.SortNumber)
                    .Select(b => store.ToBinDto(b)).ToList());
            });

            app.MapGet(Root + "/{id:int}", (int id) =>
                store.FindBin(id) is { } bin ? Api.Json(store.ToBinDto(bin)) : Api.NotFound($"Bin {id} does not exist."));

            app.MapGet(Root + "/details", (HttpContext context) =>
                store.FindBin(Api.Query(context, "binName")) is { } bin ? Api.Json(store.ToBinDto(bin)) : Api.NotFound($"Bin {Api.Query(context, "binName")} does not exist."));

            app.MapGet(Root + "/empty", (HttpContext context) =>
            {
                var location = Api.Query(context, "forLocation");
                return Api.Json(store.Bins
                    .Where(b => b.Type == BinTypes.Normal && string.Equals(b.LocationCode, location, StringComparison.OrdinalIgnoreCase) && !store.StockOf(b.Id).Any())
                    .OrderBy(b => b.SortNumber)
                    .Select(b => store.ToBinDto(b, 0)).ToList());
            });

            app.MapGet(Root + "/withitem/{itemId:int}", (HttpContext context, int itemId) =>
            {
                var location = Api.Query(context, "forLocation");
                var onlyAvailable = Api.QueryBool(context, "getOnlyAvailable") == true;
                var result = new List<BinDto>();
                foreach (var bin in store.Bins.Where(b => !b.IsTransport && (location == null || string.Equals(b.LocationCode, location, StringComparison.OrdinalIgnoreCase))))
                {
                    var quantity = store.QuantityInBin(bin.Id, itemId) - (onlyAvailable ? store.ReservedInBin(bin.Id, itemId) : 0);
                    if (quantity > 0)
                    {
                        result.Add(store.ToBinDto(bin, quantity));
                    }
                }

                return Api.Json(result.OrderBy(b => b.SortNumber).ToList());
            });

            app.MapGet(Root + "/items", (HttpContext context) =>
            {
                var location = Api.Query(context, "forLocation");
                var binName = Api.Query(context, "binName");
                var itemId = Api.QueryInt(context, "itemId");
                var batch = Api.Query(context, "batchNumber");
                var bestBefore = Api.QueryDate(context, "bestBeforeDate");
                var serial = Api.Query(context, "serialNumber");
                var rows = store.Stock.Where(s => s.Quantity > 0).Where(s =>
                {
                    var bin = store.FindBin(s.BinId);
                    return (location == null || string.Equals(bin?.LocationCode, location, StringComparison.OrdinalIgnoreCase))
                           && (binName == null || string.Equals(bin?.Name, binName, StringComparison.OrdinalIgnoreCase))
                           && (itemId == null || s.ItemId == itemId)
                           && (batch == null || Store.SameText(s.BatchNumber, batch))
                           && (bestBefore == null || Store.SameDate(s.BestBeforeDate, bestBefore))
                           && (serial == null || Store.SameText(s.SerialNumber, serial));
                });
                return Api.Json(rows.OrderBy(s => store.FindBin(s.BinId)?.SortNumber).ThenBy(s => s.ItemId).ThenBy(s => s.BestBeforeDate)
                    .Select(store.ToStockRowDto).ToList());
            });

            app.MapGet(Root + "/itemswithprices", (HttpContext context) =>
            {
                var bin = store.FindBin(Api.Query(context, "binName"), Api.Query(context, "forLocation"));
                if (bin == null)
                {
                    return Api.NotFound($"Bin {Api.Query(context, "binName")} does not exist.");
                }

                return Api.Json(store.StockOf(bin.Id).GroupBy(s => s.ItemId).Select(g =>
                {
                    var item = store.FindItem(g.Key);
                    return new BinItemQuantityAndPriceResultDto
                    {
                        ItemId = g.Key, ItemName = item?.Name, ImageUrl = item?.ImageUrl, SupplierPrice = item?.SupplierPrice ?? 0,
                        Price = item?.Price ?? 0, Barcode = item?.DefaultBarcode, Quantity = g.Sum(s => s.Quantity)
                    };
                }).ToList());
            });

            app.MapGet(Root + "/{binId:int}/itemsonpicklist", (HttpContext context, int binId) =>
            {
                if (store.FindBin(binId) == null)
                {
                    return Api.NotFound($"Bin {binId} does not exist.");
                }

                return Api.Json(ItemsOnPicklist(store, binId, Api.QueryInt(context, "ItemId"), Api.Query(context, "BatchNumber"),
                    Api.QueryDate(context, "BestBeforeDate"), Api.Query(context, "SerialNumber")));
            });

            app.MapPut(Root + "/changebin", async (HttpContext context) =>
            {
                var dto = await Api.Body<PicklistChangeItemBinsDto>(context);
                return ChangeBin(store, dto);
            });

            MapTransportBins(app, store);
        }

        /// <summary>
        /// Per stock key of the bin (batch and best-before; serials only when asked for): the
        /// quantity in the bin and how much of it open picklist lines hold. The lines
        /// carry no batch, so their quantity is laid on the keys earliest best-before first.
        /// </summary>
        private static List<PicklistItemResultDto> ItemsOnPicklist(Store store, int binId, int? itemId, string batch, DateTime? bestBefore, string serial)
        {
            var result = new List<PicklistItemResultDto>();
            var itemIds = store.StockOf(binId).Select(s => s.ItemId)
                .Concat(store.OrderLines.Where(l => l.IsOpenOnPicklist && l.BinId == binId).Select(l => l.ItemId))
                .Distinct().Where(i => itemId == null || itemId == 0 || i == itemId);
            foreach (var id in itemIds)
            {
                var reserved = store.ReservedInBin(binId, id);
                var keys = store.StockOf(binId).Where(s => s.ItemId == id)
                    .GroupBy(s => new { Batch = Store.Blank(s.BatchNumber), Date = s.BestBeforeDate?.Date, Serial = serial == null ? null : Store.Blank(s.SerialNumber) })
                    .OrderBy(g => g.Key.Date ?? DateTime.MaxValue).ThenBy(g => g.Key.Batch)
                    .ToList();
                if (!keys.Any())
                {
                    result.Add(new PicklistItemResultDto(id, reserved, 0));
                    continue;
                }

                foreach (var key in keys)
                {
                    var inBin = key.Sum(s => s.Quantity);
                    var onPicklist = Math.Min(reserved, inBin);
                    reserved -= onPicklist;
                    if (key == keys.Last())
                    {
                        onPicklist += reserved;
                    }

                    if ((batch == null || Store.SameText(key.Key.Batch, batch)) && (bestBefore == null || Store.SameDate(key.Key.Date, bestBefore))
                        && (serial == null || Store.SameText(key.Key.Serial, serial)))
                    {
                        result.Add(new PicklistItemResultDto
                        {
                            InventoryKey = new InventoryKey(id, key.Key.Serial, key.Key.Batch, key.Key.Date),
                            QuantityOnPicklist = onPicklist,
                            QuantityInBin = inBin
                        });
                    }
                }
            }

            return result;
        }

        private static List<OrderLine> UnpickedLines(Store store, int picklistId, int binId, int itemId) =>
            store.OrderLines.Where(l => l.PicklistId == picklistId && l.IsOpenOnPicklist && l.PickedTime == null && l.BinId == binId && l.ItemId == itemId).ToList();

        /// <summary>
        /// Moves the open, unpicked lines of the item from the shortage bin to the given bins, each
        /// taking what it holds free, in the order given; a line is split where a bin holds less.
        /// </summary>
        private static IResult ChangeBin(Store store, PicklistChangeItemBinsDto dto)
        {
            if (dto == null || dto.newBinIdList == null || !dto.newBinIdList.Any())
            {
                return Api.BadRequest("No new bins given.");
            }

            var newBins = dto.newBinIdList.Select(id => int.TryParse(id, out var binId) ? store.FindBin(binId) : null).ToList();
            if (newBins.Any(b => b == null))
            {
                return Api.NotFound("A new bin does not exist.");
            }

            var lines = new Queue<OrderLine>(UnpickedLines(store, dto.picklistId, dto.oldBinId, dto.itemId));
            if (!lines.Any())
            {
                return Api.NotFound($"Picklist {dto.picklistId} has no open line of item {dto.itemId} in bin {dto.oldBinId}.");
            }

            // Each line goes to the first new bin with free stock; the part that bin cannot hold is split
            // off for the next one, and what no bin holds goes to the last bin given.
            var free = newBins.ToDictionary(b => b.Id, b => Math.Max(0, store.QuantityInBin(b.Id, dto.itemId) - store.ReservedInBin(b.Id, dto.itemId)));
            while (lines.TryDequeue(out var line))
            {
                var bin = newBins.FirstOrDefault(b => free[b.Id] > 0) ?? newBins.Last();
                if (free[bin.Id] > 0 && free[bin.Id] < line.Quantity)
                {
                    lines.Enqueue(PicklistRoutes.SplitLine(store, line, free[bin.Id], line.BinId));
                }

                free[bin.Id] -= line.Quantity;
                line.BinId = bin.Id;
            }

            return Api.Ok();
        }

        #region transport bins

        public static TransportBinAttachment AttachmentOf(Store store, int binId) => store.TransportBinAttachments.FirstOrDefault(a => a.BinId == binId);

        private static TransportBinDocumentMatchDto Match(Store store, TransportBinAttachment attachment) => new TransportBinDocumentMatchDto
        {
            Bin = store.ToBinDto(store.FindBin(attachment.BinId)),
            DocumentType = (BinDocumentTypeEnum)attachment.DocumentType,
            DocumentId = attachment.DocumentId
        };

        private static void MapTransportBins(WebApplication app, Store store)
        {
            app.MapGet(Root + "/transport", (HttpContext context) =>
            {
                var picklistId = Api.QueryInt(context, "picklistId");
                return Api.Json(store.TransportBinAttachments
                    .Where(a => a.DocumentType == (int)BinDocumentTypeEnum.Picklist && a.DocumentId == picklistId)
                    .Select(a => store.ToBinDto(store.FindBin(a.BinId))).ToList());
            });

            app.MapGet(Root + "/transport/validate", (HttpContext context) =>
            {
                var name = Api.Query(context, "binName");
                var bin = store.FindBin(name, Api.Query(context, "mobileLocation"));
                if (bin == null)
                {
                    return Api.NotFound($"Transport bin {name} does not exist.");
                }

                if (!bin.IsTransport)
                {
                    return Api.Json(new TransportBinValidationDto());
                }

                var attachment = AttachmentOf(store, bin.Id);
                return Api.Json(new TransportBinValidationDto
                {
                    TransportBinId = bin.Id,
                    DocumentType = (BinDocumentTypeEnum?)attachment?.DocumentType,
                    DocumentId = attachment?.DocumentId,
                    DocumentNumber = attachment == null ? null
                        : attachment.DocumentType == (int)BinDocumentTypeEnum.Replenishment
                            ? store.Replenishments.FirstOrDefault(r => r.Id == attachment.DocumentId)?.DocumentNumber
                            : attachment.DocumentId
                });
            });

            app.MapPost(Root + "/transport/movePicklistItems", async (HttpContext context) =>
            {
                var dto = await Api.Body<PicklistItemToTransportBinPickDto>(context);
                if (dto == null)
                {
                    return Api.BadRequest("Nothing to move.");
                }

                var transportBin = store.FindBin(dto.TransportBinId);
                if (transportBin == null || !transportBin.IsTransport)
                {
                    return Api.BadRequest("The transport bin does not exist.");
                }

                var attachment = AttachmentOf(store, transportBin.Id);
                if (attachment == null || attachment.DocumentType != (int)BinDocumentTypeEnum.Picklist || attachment.DocumentId != dto.PicklistId)
                {
                    return Api.BadRequest($"Transport bin {transportBin.Name} is not connected to picklist {dto.PicklistId}.");
                }

                var lines = UnpickedLines(store, dto.PicklistId, dto.BinId, dto.ItemId);
                if (!lines.Any())
                {
                    return Api.NotFound($"Picklist {dto.PicklistId} has no open line of item {dto.ItemId} in bin {dto.BinId}.");
                }

                var error = store.MoveStock(dto.BinId, transportBin.Id, dto.ItemId, null, dto.BatchNumber, dto.BestBeforeDate,
                    lines.Sum(l => l.Quantity), Api.UserName(context), "PicklistPickWithTransportBin", $"Picklist {dto.PicklistId}");
                if (error != null)
                {
                    return Api.BadRequest(error);
                }

                lines.ForEach(l => l.BinId = transportBin.Id);
                return Api.Ok();
            });

            app.MapPost(Root + "/documents/connect", async (HttpContext context) =>
            {
                var dto = await Api.Body<TransportBinDocumentMatchDto>(context);
                var bin = store.FindBin(dto?.Bin?.Id) ?? store.FindBin(dto?.Bin?.Name);
                if (bin == null)
                {
                    return Api.NotFound("The transport bin does not exist.");
                }

                if (!bin.IsTransport)
                {
                    return Api.BadRequest($"Bin {bin.Name} is not a transport bin.");
                }

                if (!DocumentExists(store, dto.DocumentType, dto.DocumentId))
                {
                    return Api.NotFound($"{dto.DocumentType} {dto.DocumentId} does not exist or is closed.");
                }

                var attachment = AttachmentOf(store, bin.Id);
                if (attachment != null && (attachment.DocumentType != (int)dto.DocumentType || attachment.DocumentId != dto.DocumentId))
                {
                    return Api.Conflict($"Transport bin {bin.Name} is in use by {(BinDocumentTypeEnum)attachment.DocumentType} {attachment.DocumentId}.");
                }

                if (attachment == null)
                {
                    store.TransportBinAttachments.Add(new TransportBinAttachment { BinId = bin.Id, DocumentType = (int)dto.DocumentType, DocumentId = dto.DocumentId });
                }

                return Api.Json(new TransportBinDto { Id = bin.Id, Name = bin.Name });
            });

            // The client sends the literal "{transportBin}" as the last segment and the name in the query.
            app.MapGet(Root + "/checktransportbinisvalid/{placeholder}", (HttpContext context) =>
            {
                var name = Api.Query(context, "transportBin");
                var picklistId = Api.QueryInt(context, "picklistId");
                var bin = store.FindBin(name);
                if (bin == null || !bin.IsTransport)
                {
                    return Api.BadRequest($"{name} is not a transport bin.");
                }

                var attachment = AttachmentOf(store, bin.Id);
                if (attachment == null || attachment.DocumentType != (int)BinDocumentTypeEnum.Picklist)
                {
                    return Api.BadRequest($"Transport bin {bin.Name} is not connected to a picklist.");
                }

                if (picklistId != null && attachment.DocumentId != picklistId)
                {
                    return Api.BadRequest($"Transport bin {bin.Name} belongs to picklist {attachment.DocumentId}, not to {picklistId}.");
                }

                return Api.Json(Match(store, attachment));
            });

            app.MapDelete(Root + "/transport/{binName}", (string binName) =>
            {
                var bin = store.FindBin(binName);
                if (bin == null)
                {
                    return Api.NotFound($"Transport bin {binName} does not exist.");
                }

                store.TransportBinAttachments.RemoveAll(a => a.BinId == bin.Id);
                return Api.Ok();
            });

            app.MapGet(Root + "/attachedtodocumenttype/{placeholder}", (HttpContext context) =>
            {
                var type = Api.ParseEnum<BinDocumentTypeEnum>(Api.Query(context, "documentType"));
                return Api.Json(store.TransportBinAttachments.Where(a => type == null || a.DocumentType == (int)type).Select(a => Match(store, a)).ToList());
            });
        }

        private static bool DocumentExists(Store store, BinDocumentTypeEnum type, int id) =>
            type == BinDocumentTypeEnum.Picklist
                ? store.Picklists.Any(p => p.Id == id)
                : store.Replenishments.Any(r => r.Id == id && r.Status != (int)ReplenishmentStatusEnum.Closed);

        #endregion
    }
}
