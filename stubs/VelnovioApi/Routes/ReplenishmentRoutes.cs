// Stand-in for the velnovio REST server: api/v0.2/replenishments – documents generated from stock, picked into and put from transport bins.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;

namespace VelnovioApi.Routes
{
    public static class ReplenishmentRoutes
    {
        private const string Root = "/api/v0.2/replenishments";
        private const int Closed = (int)ReplenishmentStatusEnum.Closed;

        public static void Map(WebApplication app, Store store)
        {
            app.MapGet(Root + "/search", (HttpContext context) =>
            {
                var statuses = Api.QueryList(context, "Statuses").Select(s => int.TryParse(s, out var n) ? n : -1).ToList();
                var first = Api.QueryInt(context, "StartWithDocumentId");
                var count = Api.QueryInt(context, "RowCount") ?? 1000;
                return Api.Json(store.Replenishments
                    .Where(r => !statuses.Any() || statuses.Contains(r.Status))
                    .OrderBy(r => r.Id == first ? 0 : 1).ThenBy(r => r.Id)
                    .Take(count).Select(r => ToDocumentDto(store, r)).ToList());
            });

            app.MapPost(Root, async (HttpContext context) =>
            {
                var parameters = await Api.Body<ReplenishmentDocumentCreateParamsDto>(context) ?? new ReplenishmentDocumentCreateParamsDto();
                var from = store.Locations.FirstOrDefault(l => l.Id == parameters.FromLocId);
                var to = store.Locations.FirstOrDefault(l => l.Id == parameters.ToLocId);
                if (from == null || to == null)
                {
                    return Api.BadRequest("The source or target location does not exist.");
                }

                if (from.Id == to.Id)
                {
                    return Api.BadRequest("Source and target location are the same.");
                }

                return Api.Json(Create(store, from, to, parameters));
            });

            app.MapGet(Root + "/{id:int}/details", (int id) =>
                Find(store, id) is { } document ? Api.Json(document.Lines.Select(l => ToDetails(store, document, l)).ToList()) : Api.NotFound($"Replenishment {id} does not exist."));

            app.MapGet(Root + "/{id:int}/overview", (int id) =>
            {
                var document = Find(store, id);
                return document == null ? Api.NotFound($"Replenishment {id} does not exist.") : Api.Json(new ReplenishmnetItemOverviewDto
                {
                    ReplenishmentId = id,
                    PickedItemsQty = document.Lines.Sum(l => l.PickedQty),
                    MissingItemsQty = document.Lines.Sum(l => l.NotPickedQty),
                    NotPickedItemsQty = document.Lines.Sum(l => Math.Max(0, l.RequiredQty - l.PickedQty - l.NotPickedQty)),
                    TotalItemsQty = document.Lines.Sum(l => l.RequiredQty)
                });
            });

            app.MapPut(Root + "/{id:int}/lines/{lineId:int}/operation/pick", async (HttpContext context, int id, int lineId) =>
            {
                var dto = await Api.Body<ReplenishmentLinePickUpdateParams>(context);
                var document = Find(store, id);
                var line = document?.Lines.FirstOrDefault(l => l.Id == lineId);
                var transportBin = store.FindBin(dto?.TransportBinId);
                if (line == null || dto == null)
                {
                    return Api.NotFound($"Replenishment line {lineId} does not exist.");
                }

                if (transportBin == null || !transportBin.IsTransport)
                {
                    return Api.BadRequest("The transport bin does not exist.");
                }

                var attachment = BinRoutes.AttachmentOf(store, transportBin.Id);
                if (attachment != null && (attachment.DocumentType != (int)BinDocumentTypeEnum.Replenishment || attachment.DocumentId != id))
                {
                    return Api.Conflict($"Transport bin {transportBin.Name} is in use by another document.");
                }

                if (document.Status == Closed || line.IsClosed)
                {
                    return Api.BadRequest($"Replenishment {document.DocumentNumber} is closed.");
                }

                if (dto.PickedQty <= 0 || !dto.IsOverPicked && line.PickedQty + line.NotPickedQty + dto.PickedQty > line.RequiredQty)
                {
                    return Api.BadRequest($"{dto.PickedQty} is more than is left to pick on the line.");
                }

                var error = store.MoveStock(line.FromBinId, transportBin.Id, line.ItemId, null, dto.BatchNumber, dto.BestBeforeDate, dto.PickedQty,
                    Api.UserName(context), "ReplenishmentPick", $"Replenishment {document.DocumentNumber}");
                if (error != null)
                {
                    return Api.BadRequest(error);
                }

                if (attachment == null)
                {
                    store.TransportBinAttachments.Add(new TransportBinAttachment { BinId = transportBin.Id, DocumentType = (int)BinDocumentTypeEnum.Replenishment, DocumentId = id });
                }

                line.PickedQty += dto.PickedQty;
                line.RequiredQty = Math.Max(line.RequiredQty, line.PickedQty + line.NotPickedQty);
                line.TransportBinId = transportBin.Id;
                line.Modified = DateTime.Now;
                return Api.Json(new ReplenishmentLinePickUpdateDto { ReplenishmentLineId = line.Id, PickedQty = dto.PickedQty, ItemId = line.ItemId });
            });

            app.MapPut(Root + "/{id:int}", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<ReplenishmentDocumentUpdateParamsDto>(context);
                var document = Find(store, id);
                if (document == null || dto == null)
                {
                    return Api.NotFound($"Replenishment {id} does not exist.");
                }

                if (dto.ReplenishmentStatus != null)
                {
                    if (!Enum.IsDefined(typeof(ReplenishmentStatusEnum), dto.ReplenishmentStatus.Value))
                    {
                        return Api.BadRequest($"Unknown replenishment status {dto.ReplenishmentStatus}.");
                    }

                    // ReadyToPut ends picking: what is left unpicked is not picked, and a line with
                    // nothing picked has nothing to put; with nothing picked at all the document closes.
                    document.Status = dto.ReplenishmentStatus.Value == (int)ReplenishmentStatusEnum.ReadyToPut && document.Lines.All(l => l.PickedQty == 0)
                        ? Closed
                        : dto.ReplenishmentStatus.Value;
                    if (document.Status == (int)ReplenishmentStatusEnum.ReadyToPut)
                    {
                        foreach (var line in document.Lines.Where(l => !l.IsClosed))
                        {
                            line.NotPickedQty = Math.Max(line.NotPickedQty, line.RequiredQty - line.PickedQty);
                            line.IsClosed = line.PickedQty == 0;
                        }
                    }

                    if (document.Status == Closed)
                    {
                        CloseDocument(store, document);
                    }
                }

                document.AssignedToUser = dto.AssignedToUserId ?? document.AssignedToUser ?? store.FindUser(Api.UserName(context))?.Id;
                return Api.Json(new ReplenishmentDocumentUpdateResponseDto
                {
                    ReplenishmentId = document.Id, DocumentNumber = document.DocumentNumber, Assignee = document.AssignedToUser, StatusAfterUpdate = (ReplenishmentStatusEnum)document.Status
                });
            });

            app.MapGet(Root + "/{id:int}/lines", (int id) =>
                Find(store, id) is { } document ? Api.Json(document.Lines.Select(l => ToLineDto(store, document, l)).ToList()) : Api.NotFound($"Replenishment {id} does not exist."));

            app.MapDelete(Root + "/{id:int}", (int id) =>
            {
                var document = Find(store, id);
                if (document == null)
                {
                    return Api.NotFound($"Replenishment {id} does not exist.");
                }

                store.Replenishments.Remove(document);
                store.TransportBinAttachments.RemoveAll(a => a.DocumentType == (int)BinDocumentTypeEnum.Replenishment && a.DocumentId == id);
                return Api.Ok();
            });

            app.MapPut(Root + "/{id:int}/lines/operation/put", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<ReplenishmentLinePutUpdateParams>(context);
                var document = Find(store, id);
                if (document == null || dto == null)
                {
                    return Api.NotFound($"Replenishment {id} does not exist.");
                }

                var target = store.FindBin(dto.ToBinId);
                if (target == null || target.IsTransport)
                {
                    return Api.BadRequest("The target bin does not exist or is a transport bin.");
                }

                var items = (dto.ItemsData ?? Enumerable.Empty<ItemDataParams>()).ToList();
                var error = store.AllOrNothing(() =>
                {
                    foreach (var data in items)
                    {
                        var open = document.Lines.Where(l => l.ItemId == data.ItemId && l.TransportBinId == dto.TransportBinId && l.PutQty < l.PickedQty).ToList();
                        if (open.Sum(l => l.PickedQty - l.PutQty) < data.PutQty || data.PutQty <= 0)
                        {
                            return $"Item {data.ItemId}: {data.PutQty} is more than is left to put from the transport bin.";
                        }

                        var message = store.MoveStock(dto.TransportBinId, target.Id, data.ItemId, null, data.BatchNumber, data.BestBeforeDate, data.PutQty,
                            Api.UserName(context), "ReplenishmentPut", $"Replenishment {document.DocumentNumber}");
                        if (message != null)
                        {
                            return message;
                        }
                    }

                    return null;
                });
                if (error != null)
                {
                    return Api.BadRequest(error);
                }

                foreach (var data in items)
                {
                    var left = data.PutQty;
                    foreach (var line in document.Lines.Where(l => l.ItemId == data.ItemId && l.TransportBinId == dto.TransportBinId && l.PutQty < l.PickedQty))
                    {
                        var part = Math.Min(left, line.PickedQty - line.PutQty);
                        line.PutQty += part;
                        left -= part;
                        line.Modified = DateTime.Now;
                        line.IsClosed = line.PutQty >= line.PickedQty && line.PickedQty + line.NotPickedQty >= line.RequiredQty;
                    }
                }

                return Api.Json(new ReplenishmentLinePutUpdateDto { ReplenishmentId = id, NrOfItems = items.Select(i => i.ItemId).Distinct().Count(), AllPutQty = items.Sum(i => i.PutQty), ToBinId = target.Id });
            });

            app.MapPut(Root + "/{id:int}/transportbin/{binId:int}/full", (int id, int binId) =>
            {
                var document = Find(store, id);
                if (document == null)
                {
                    return Api.NotFound($"Replenishment {id} does not exist.");
                }

                foreach (var line in document.Lines.Where(l => l.TransportBinId == binId && l.PickedQty == 0))
                {
                    line.TransportBinId = 0;
                }

                return Api.Ok();
            });

            app.MapPut(Root + "/line/{lineId:int}", (HttpContext context, int lineId) =>
            {
                var document = store.Replenishments.FirstOrDefault(r => r.Lines.Any(l => l.Id == lineId));
                var line = document?.Lines.First(l => l.Id == lineId);
                if (line == null)
                {
                    return Api.NotFound($"Replenishment line {lineId} does not exist.");
                }

                var missing = Math.Max(0, line.RequiredQty - line.PickedQty - line.NotPickedQty);
                line.NotPickedQty += missing;
                line.Modified = DateTime.Now;
                if (line.PickedQty == 0)
                {
                    line.IsClosed = true;
                }

                return Api.Json(new ReplenishmentLineUpdateQtyDto { ReplenishmentLineId = line.Id, RequiredQty = line.RequiredQty, PickedQty = line.PickedQty, NotPickedQty = missing });
            });

            app.MapPut(Root + "/{id:int}/lines/operation/put/releasetransportbin", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<ReleaseTransportBinParamsDto>(context);
                var document = Find(store, id);
                var transportBin = store.FindBin(dto?.TransportBinId);
                if (document == null || transportBin == null)
                {
                    return Api.NotFound(document == null ? $"Replenishment {id} does not exist." : "The transport bin does not exist.");
                }

                var user = Api.UserName(context);
                var lines = document.Lines.Where(l => l.TransportBinId == transportBin.Id && !l.IsClosed).ToList();
                var result = new ReleaseTransportBinReturnDto { ReplenishmentId = id };
                if (dto.PutOperationType == PutOperationTypeEnum.MoveAllItemsFromBin)
                {
                    var target = store.FindBin(dto.ToBinId);
                    if (target == null || target.Id == transportBin.Id || target.IsTransport)
                    {
                        return Api.BadRequest("The target bin does not exist or is a transport bin.");
                    }

                    foreach (var row in store.StockOf(transportBin.Id).ToList())
                    {
                        store.MoveStock(transportBin.Id, target.Id, row.ItemId, row.SerialNumber, row.BatchNumber, row.BestBeforeDate, row.Quantity, user, "ReplenishmentPut", $"Replenishment {document.DocumentNumber}");
                        result.IsMoved = true;
                    }

                    foreach (var line in lines)
                    {
                        line.PutQty = line.PickedQty;
                        line.IsClosed = true;
                        line.Modified = DateTime.Now;
                        result.IsMoved = true;
                    }
                }
                else
                {
                    foreach (var line in lines)
                    {
                        var missing = line.PickedQty - line.PutQty;
                        if (missing > 0)
                        {
                            var inBin = store.QuantityInBin(transportBin.Id, line.ItemId);
                            if (inBin > 0)
                            {
                                store.TakeStock(transportBin.Id, line.ItemId, null, null, null, Math.Min(inBin, missing), user, "StockShortage", $"Replenishment {document.DocumentNumber}");
                            }

                            if (!store.StockShortages.Any(s => !s.Resolved && s.ItemId == line.ItemId && s.BinId == transportBin.Id))
                            {
                                PicklistRoutes.AddShortage(store, line.ItemId, transportBin.Id, null, id, user);
                            }

                            result.StockshortageReported = true;
                        }

                        line.IsClosed = true;
                        line.Modified = DateTime.Now;
                    }
                }

                store.TransportBinAttachments.RemoveAll(a => a.BinId == transportBin.Id);
                return Api.Json(result);
            });
        }

        private static Replenishment Find(Store store, int id) => store.Replenishments.FirstOrDefault(r => r.Id == id);

        private static void CloseDocument(Store store, Replenishment document)
        {
            document.Lines.ForEach(l => l.IsClosed = true);
            store.TransportBinAttachments.RemoveAll(a => a.DocumentType == (int)BinDocumentTypeEnum.Replenishment && a.DocumentId == document.Id);
        }

        /// <summary>
        /// Demand per item at the target location (target stock, minimum stock, open customer
        /// orders, less what open replenishments already bring), served from the free stock of the
        /// source location's bins, cut into documents of at most TotalReplenishmentQty pieces.
        /// </summary>
        private static List<ReplenishmentCreateResponseDto> Create(Store store, Location from, Location to, ReplenishmentDocumentCreateParamsDto parameters)
        {
            var planned = new List<ReplenishmentLine>();
            foreach (var item in store.Items.Where(i => i.Active && !i.IsBundle))
            {
                var stock = store.QuantityAtLocation(to.Code, item.Id);
                item.LocationTargets.TryGetValue(to.Code, out var target);
                var demand = 0;
                if (parameters.IncludeTargetStock && target?.TargetStock > 0)
                {
                    demand = Math.Max(demand, target.TargetStock - stock);
                }

                if (parameters.IncludeMinStock && target?.MinStock > 0 && stock < target.MinStock)
                {
                    demand = Math.Max(demand, Math.Max(target.MinStock, target.TargetStock) - stock);
                }

                if (parameters.IncludeOpenOrders)
                {
                    var ordered = store.CustomerOrders.Where(o => string.Equals(o.LocationCode, to.Code, StringComparison.OrdinalIgnoreCase))
                        .SelectMany(o => o.Lines).Where(l => l.ItemId == item.Id && l.BoxKey == null && !l.Deleted && PicklistRoutes.IsPickable(l)).Sum(l => l.Quantity);
                    demand = Math.Max(demand, ordered - stock);
                }

                demand -= store.Replenishments.Where(r => r.Status != Closed && string.Equals(r.ToLocationCode, to.Code, StringComparison.OrdinalIgnoreCase))
                    .SelectMany(r => r.Lines).Where(l => l.ItemId == item.Id && !l.IsClosed).Sum(l => l.RequiredQty - l.NotPickedQty - l.PutQty);
                if (demand <= 0)
                {
                    continue;
                }

                var sources = store.Bins.Where(b => b.Type == BinTypes.Normal && string.Equals(b.LocationCode, from.Code, StringComparison.OrdinalIgnoreCase))
                    .Select(b => new
                    {
                        Bin = b,
                        Free = store.QuantityInBin(b.Id, item.Id) - store.ReservedInBin(b.Id, item.Id)
                               - store.Replenishments.Where(r => r.Status != Closed).SelectMany(r => r.Lines).Where(l => l.FromBinId == b.Id && l.ItemId == item.Id && !l.IsClosed)
                                   .Sum(l => Math.Max(0, l.RequiredQty - l.PickedQty - l.NotPickedQty)),
                        Oldest = store.StockOf(b.Id).Where(s => s.ItemId == item.Id).Min(s => s.BestBeforeDate) ?? DateTime.MaxValue
                    })
                    .Where(s => s.Free > 0)
                    .OrderBy(s => parameters.IncludeOldestBBD ? s.Oldest : DateTime.MinValue).ThenBy(s => s.Bin.SortNumber);
                foreach (var source in sources)
                {
                    var quantity = Math.Min(demand, source.Free);
                    planned.Add(new ReplenishmentLine { ItemId = item.Id, FromBinId = source.Bin.Id, RequiredQty = quantity });
                    demand -= quantity;
                    if (demand == 0)
                    {
                        break;
                    }
                }
            }

            var created = new List<Replenishment>();
            var groups = parameters.SplitByFromLocationGroup
                ? planned.GroupBy(l => store.FindBin(l.FromBinId).Group ?? string.Empty).Select(g => g.ToList()).ToList()
                : new List<List<ReplenishmentLine>> { planned };
            foreach (var group in groups.Where(g => g.Any()))
            {
                Replenishment document = null;
                foreach (var line in group.OrderBy(l => store.FindBin(l.FromBinId).SortNumber))
                {
                    var left = line.RequiredQty;
                    while (left > 0)
                    {
                        var room = parameters.TotalReplenishmentQty > 0 && document != null ? parameters.TotalReplenishmentQty - document.Lines.Sum(l => l.RequiredQty) : left;
                        if (document == null || room <= 0)
                        {
                            document = new Replenishment
                            {
                                Id = Store.NextId(store.Replenishments.Select(r => r.Id)),
                                DocumentNumber = Math.Max(5000, Store.NextId(store.Replenishments.Select(r => r.DocumentNumber))),
                                FromLocationCode = from.Code,
                                ToLocationCode = to.Code,
                                Created = DateTime.Now
                            };
                            store.Replenishments.Add(document);
                            created.Add(document);
                            room = parameters.TotalReplenishmentQty > 0 ? parameters.TotalReplenishmentQty : left;
                        }

                        var part = Math.Min(left, room);
                        document.Lines.Add(new ReplenishmentLine
                        {
                            Id = Store.NextId(store.Replenishments.SelectMany(r => r.Lines).Select(l => l.Id)),
                            ItemId = line.ItemId, FromBinId = line.FromBinId, RequiredQty = part, Modified = DateTime.Now
                        });
                        left -= part;
                    }
                }
            }

            return created.Select(r => new ReplenishmentCreateResponseDto
            {
                ReplenishmentId = r.Id, DocumentNumber = r.DocumentNumber, NumberOfItems = r.Lines.Count, TotalReplenishmentQty = r.Lines.Sum(l => l.RequiredQty)
            }).ToList();
        }

        private static ReplenishmentDocumentDto ToDocumentDto(Store store, Replenishment document) => new ReplenishmentDocumentDto
        {
            ReplenishmentId = document.Id,
            DocumentNumber = document.DocumentNumber,
            RecordCreatedOn = document.Created,
            Status = (ReplenishmentStatusEnum)document.Status,
            AssignedToUser = document.AssignedToUser,
            Bins = store.TransportBinAttachments.Where(a => a.DocumentType == (int)BinDocumentTypeEnum.Replenishment && a.DocumentId == document.Id)
                .Select(a => store.FindBin(a.BinId)).Select(b => new TransportBinDto { Id = b.Id, Name = b.Name }).ToList(),
            NumberOfItems = document.Lines.Count,
            RequiredQty = document.Lines.Sum(l => l.RequiredQty),
            PickedQty = document.Lines.Sum(l => l.PickedQty),
            NotPickedQty = document.Lines.Sum(l => l.NotPickedQty),
            PutQty = document.Lines.Sum(l => l.PutQty)
        };

        private static ReplenishmentItemDetailsDto ToDetails(Store store, Replenishment document, ReplenishmentLine line)
        {
            var item = store.FindItem(line.ItemId);
            var fromBin = store.FindBin(line.FromBinId);
            var transportBin = store.FindBin(line.TransportBinId);
            var codes = store.CodesOf(item).Select(c => new ReplenishmentItemCodeDto { Code = c.Value }).ToList();
            return new ReplenishmentItemDetailsDto
            {
                ReplenishmentId = document.Id,
                ReplenishmentLineId = line.Id,
                DocumentNumber = document.DocumentNumber,
                ItemId = line.ItemId,
                ItemNrInt = item?.InternalCode,
                ItemName = item?.Name,
                Eanupc = item?.DefaultBarcode,
                TagList = item?.Tags.Select((t, i) => new ItemTagDto { Id = i + 1, Name = t }).ToList() ?? new List<ItemTagDto>(),
                BatchManagementList = store.Stock.Where(s => s.ItemId == line.ItemId && (s.BinId == line.FromBinId || s.BinId == line.TransportBinId) && s.Quantity > 0
                                                             && (s.BatchNumber != null || s.BestBeforeDate != null))
                    .Select(s => new { s.BatchNumber, s.BestBeforeDate }).Distinct()
                    .Select(s => new ReplenishmentBatchManagementDto { BatchNumber = s.BatchNumber, BestBeforeDate = s.BestBeforeDate }).ToList(),
                IsClosed = line.IsClosed,
                PicSmall = item?.ImageUrlSmall,
                PicLarge = item?.ImageUrl,
                RequiredQty = line.RequiredQty,
                PickedQty = line.PickedQty,
                PutQty = line.PutQty,
                NotPickedQty = line.NotPickedQty,
                FromBin = fromBin == null ? null : new ReplenishmentFromBinDto { Id = fromBin.Id, Name = fromBin.Name, Group = fromBin.Group, SortNumber = fromBin.SortNumber },
                TransportBin = new TransportBinDto { Id = transportBin?.Id ?? 0, Name = transportBin?.Name },
                RecordModifiedOn = line.Modified,
                ScannableItemCodesList = codes,
                Manufacturer = item?.Manufacturer
            };
        }

        private static SearchLinesDetailedDto ToLineDto(Store store, Replenishment document, ReplenishmentLine line)
        {
            var item = store.FindItem(line.ItemId);
            var fromBin = store.FindBin(line.FromBinId);
            var transportBin = store.FindBin(line.TransportBinId);
            return new SearchLinesDetailedDto
            {
                ReplenishmentId = document.Id,
                ReplenishmentLineId = line.Id,
                ItemId = line.ItemId,
                ItemNrInt = item?.InternalCode,
                EANUPC = item?.DefaultBarcode,
                ItemName = item?.Name,
                FromBinId = line.FromBinId,
                FromBinName = fromBin?.Name,
                TransportBinId = line.TransportBinId,
                TransportBinName = transportBin?.Name,
                RequiredQty = line.RequiredQty,
                PickedQty = line.PickedQty,
                NotPickedQty = line.NotPickedQty,
                PutQty = line.PutQty,
                IsClosed = line.IsClosed,
                picSmall = item?.ImageUrlSmall,
                picLarge = item?.ImageUrl
            };
        }
    }
}
