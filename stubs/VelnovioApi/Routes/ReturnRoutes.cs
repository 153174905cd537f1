// Stand-in for the velnovio REST server: api/v0.2/returns, invoices, invoicepackages, archive and documentstorage – customer returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Paging;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Constants;

namespace VelnovioApi.Routes
{
    public static class ReturnRoutes
    {
        private const string Returns = "/api/v0.2/returns";
        private const string Invoices = "/api/v0.2/invoices";
        private const string Documents = "/api/v0.2/documentstorage";

        /// <summary>A return takes no more lines once received, credited, rejected or replaced.</summary>
        private static readonly int[] ClosedStatuses =
        {
            (int)ReturnStatusEnum.Received, (int)ReturnStatusEnum.Credited, (int)ReturnStatusEnum.Rejected, (int)ReturnStatusEnum.Replaced
        };

        public static void Map(WebApplication app, Store store)
        {
            MapReturns(app, store);
            MapInvoices(app, store);
            MapDocuments(app, store);
        }

        #region returns

        private static void MapReturns(WebApplication app, Store store)
        {
            app.MapGet(Returns + "/reasons", () => Api.Json(store.ReturnReasons.OrderBy(r => r.SortOrder).ToList()));

            app.MapGet(Returns + "/itemqualityclassification", () => Api.Json(store.ItemQualityClassifications.OrderBy(r => r.SortOrder).ToList()));

            app.MapGet(Returns, (HttpContext context) =>
            {
                var status = Api.QueryInt(context, "ReturnStatusId");
                var invoiceNumber = Api.Query(context, "InvoiceNr");
                var page = Math.Max(1, Api.QueryInt(context, "Page") ?? 1);
                var pageSize = Math.Max(1, Api.QueryInt(context, "PageSize") ?? VelnovioConfig.DefaultPageSize);
                var matches = store.Returns
                    .Where(r => status == null || r.StatusId == status)
                    .Where(r => invoiceNumber == null || string.Equals(InvoiceOf(store, r)?.InvoiceNumber, invoiceNumber, StringComparison.OrdinalIgnoreCase))
                    .Select(r => ToDto(store, r)).ToList();
                IEnumerable<ReturnDto> ordered = string.Equals(Api.Query(context, "OrderBy"), nameof(ReturnDto.RecordCreatedOn), StringComparison.OrdinalIgnoreCase)
                    ? matches.OrderBy(r => r.RecordCreatedOn).ThenBy(r => r.Id)
                    : matches.OrderBy(r => r.Id);
                if (Api.QueryBool(context, "OrderByDescending") == true)
                {
                    ordered = ordered.Reverse();
                }

                return Api.Json(new KendoPagedResult<ReturnDto> { Data = ordered.Skip((page - 1) * pageSize).Take(pageSize).ToList(), Total = matches.Count });
            });

            app.MapGet(Returns + "/{status}", (string status) =>
            {
                var value = Api.ParseEnum<ReturnStatusEnum>(status);
                return value == null
                    ? Api.NotFound($"Unknown return status {status}.")
                    : Api.Json(store.Returns.Where(r => r.StatusId == (int)value).Select(r => ToDto(store, r)).ToList());
            });

            app.MapPost(Returns, async (HttpContext context) =>
            {
                var dto = await Api.Body<ReturnDto>(context);
                var invoice = store.Invoices.FirstOrDefault(i => i.Id == dto?.InvoiceId);
                if (invoice == null)
                {
                    return Api.NotFound($"Invoice {dto?.InvoiceId} does not exist.");
                }

                if (invoice.IsCreditDocument)
                {
                    return Api.BadRequest($"{invoice.InvoiceNumber} is a credit note.");
                }

                var error = CheckLines(store, invoice, dto.ReturnLines);
                if (error != null)
                {
                    return Api.BadRequest(error);
                }

                var returnCase = new ReturnCase
                {
                    Id = Store.NextId(store.Returns.Select(r => r.Id)),
                    InvoiceId = invoice.Id,
                    StatusId = dto.StatusId == 0 ? (int)ReturnStatusEnum.New : (int)dto.StatusId,
                    IsSpecialCase = dto.IsSpecialCase,
                    Created = DateTime.Now,
                    CreatedBy = Api.UserName(context)
                };
                store.Returns.Add(returnCase);
                AddLines(store, invoice, returnCase, dto.ReturnLines);
                return Api.Json(ToDto(store, returnCase));
            });

            app.MapPost(Returns + "/{id:int}/lines", async (HttpContext context, int id) =>
            {
                var lines = await Api.Body<List<ReturnLineDto>>(context);
                var returnCase = store.Returns.FirstOrDefault(r => r.Id == id);
                if (returnCase == null)
                {
                    return Api.NotFound($"Return {id} does not exist.");
                }

                if (ClosedStatuses.Contains(returnCase.StatusId))
                {
                    return Api.BadRequest($"Return RET{id} is no longer open.");
                }

                var invoice = InvoiceOf(store, returnCase);
                var error = CheckLines(store, invoice, lines);
                if (error != null)
                {
                    return Api.BadRequest(error);
                }

                AddLines(store, invoice, returnCase, lines);
                returnCase.Modified = DateTime.Now;
                returnCase.ModifiedBy = Api.UserName(context);
                return Api.Json(ToDto(store, returnCase));
            });

            app.MapPut(Returns + "/{id:int}/status", async (HttpContext context, int id) =>
            {
                var dto = await Api.Body<UpdateReturnStatusDto>(context);
                var returnCase = store.Returns.FirstOrDefault(r => r.Id == id);
                if (returnCase == null || dto == null)
                {
                    return Api.NotFound($"Return {id} does not exist.");
                }

                if (!Enum.IsDefined(typeof(ReturnStatusEnum), dto.Status))
                {
                    return Api.BadRequest($"Unknown return status {(int)dto.Status}.");
                }

                var user = Api.UserName(context);
                returnCase.StatusId = (int)dto.Status;
                returnCase.Modified = DateTime.Now;
                returnCase.ModifiedBy = user;
                // Received: the returned goods go into the bins the lines name.
                if (dto.Status == ReturnStatusEnum.Received)
                {
                    var invoice = InvoiceOf(store, returnCase);
                    foreach (var line in returnCase.Lines.Where(l => !l.Booked))
                    {
                        var serial = invoice?.Lines.FirstOrDefault(l => l.Id == line.InvoiceLineId)?.SerialNumber;
                        store.AddStock(line.BinId, line.ItemId, serial, line.BatchNumber, line.BestBeforeDate, line.Quantity, user, "ReturnFromCustomer", $"Return RET{returnCase.Id}");
                        line.Booked = true;
                    }
                }

                return Api.Ok();
            });

            app.MapGet(Returns + "/{id:int}/images", (int id) =>
                store.Returns.Any(r => r.Id == id)
                    ? Api.Json(store.Documents.Where(d => d.DomainObjectId == id && d.DocumentType == (int)DocumentStorageDocumentType.ReturnImage).OrderBy(d => d.Created).Select(d => d.Id.ToString()).ToList())
                    : Api.NotFound($"Return {id} does not exist."));
        }

        private static Invoice InvoiceOf(Store store, ReturnCase returnCase) => store.Invoices.FirstOrDefault(i => i.Id == returnCase.InvoiceId);

        private static string CheckLines(Store store, Invoice invoice, IEnumerable<ReturnLineDto> lines)
        {
            var list = lines?.ToList() ?? new List<ReturnLineDto>();
            if (!list.Any())
            {
                return "The return has no lines.";
            }

            foreach (var group in list.GroupBy(l => l.InvoiceLineId))
            {
                var invoiceLine = invoice.Lines.FirstOrDefault(l => l.Id == group.Key);
                if (invoiceLine == null)
                {
                    return $"Invoice {invoice.InvoiceNumber} has no line {group.Key}.";
                }

                if (group.Any(l => l.Quantity <= 0) || group.Sum(l => l.Quantity) > invoiceLine.Quantity - invoiceLine.ReturnedQuantity)
                {
                    return $"At most {invoiceLine.Quantity - invoiceLine.ReturnedQuantity} of {store.FindItem(invoiceLine.ItemId)?.Name} can still be returned.";
                }
            }

            foreach (var line in list)
            {
                if (!store.ReturnReasons.Any(r => r.Id == line.ReasonId && r.IsEnabled))
                {
                    return $"Return reason {line.ReasonId} does not exist.";
                }

                if (!store.ItemQualityClassifications.Any(q => q.Id == line.ItemQualityClassificationId && q.IsEnabled))
                {
                    return $"Item quality {line.ItemQualityClassificationId} does not exist.";
                }

                if ((store.FindBin(line.BinId) ?? store.FindBin(line.BinName, line.LocationCode)) == null)
                {
                    return $"Bin {line.BinName ?? line.BinId.ToString()} does not exist.";
                }
            }

            return null;
        }

        private static void AddLines(Store store, Invoice invoice, ReturnCase returnCase, IEnumerable<ReturnLineDto> lines)
        {
            foreach (var line in lines)
            {
                var invoiceLine = invoice.Lines.First(l => l.Id == line.InvoiceLineId);
                var bin = store.FindBin(line.BinId) ?? store.FindBin(line.BinName, line.LocationCode);
                invoiceLine.ReturnedQuantity += line.Quantity;
                returnCase.Lines.Add(new ReturnCaseLine
                {
                    Id = Store.NextId(store.Returns.SelectMany(r => r.Lines).Select(l => l.Id)),
                    InvoiceLineId = invoiceLine.Id,
                    ItemId = invoiceLine.ItemId,
                    Quantity = line.Quantity,
                    ReasonId = line.ReasonId,
                    ItemQualityClassificationId = line.ItemQualityClassificationId,
                    CustomerComment = line.CustomerComment,
                    UserComment = line.UserComment,
                    IsSpecialCase = line.IsSpecialCase,
                    BinId = bin.Id,
                    LocationCode = line.LocationCode ?? bin.LocationCode,
                    PrintItemLabel = line.PrintItemLabel,
                    BatchNumber = Store.Blank(line.BatchNumber),
                    BestBeforeDate = line.BestBeforeDate,
                    ItemBarcode = line.ItemBarcode
                });
            }
        }

        private static ReturnDto ToDto(Store store, ReturnCase returnCase)
        {
            var invoice = InvoiceOf(store, returnCase);
            var dto = new ReturnDto
            {
                Id = returnCase.Id,
                InvoiceId = returnCase.InvoiceId,
                InvoiceNumber = invoice?.InvoiceNumber,
                StatusId = (ReturnStatusEnum)returnCase.StatusId,
                RecordCreatedBy = returnCase.CreatedBy,
                RecordCreatedOn = returnCase.Created,
                RecordModifiedBy = returnCase.ModifiedBy,
                RecordModifiedOn = returnCase.Modified,
                CustomerFullName = invoice?.CustomerName,
                InvoiceDate = invoice?.InvoiceDate ?? default(DateTime),
                IsSpecialCase = returnCase.IsSpecialCase,
                ContainsSpecialCase = returnCase.IsSpecialCase || returnCase.Lines.Any(l => l.IsSpecialCase),
                OrderNrExternalList = OrdersOf(store, invoice).Select(o => o.OrderNrExternal).ToList()
            };
            foreach (var line in returnCase.Lines)
            {
                var invoiceLine = invoice?.Lines.FirstOrDefault(l => l.Id == line.InvoiceLineId);
                var item = store.FindItem(line.ItemId);
                var bin = store.FindBin(line.BinId);
                var amount = invoiceLine == null || invoiceLine.Quantity == 0 ? 0 : invoiceLine.LineAmount / invoiceLine.Quantity * line.Quantity;
                dto.ReturnLines.Add(new ReturnLineDto
                {
                    Id = line.Id,
                    ReasonId = line.ReasonId,
                    ReasonDescription = store.ReturnReasons.FirstOrDefault(r => r.Id == line.ReasonId)?.Description,
                    ItemQualityClassificationId = line.ItemQualityClassificationId,
                    ItemQualityClassificationDescription = store.ItemQualityClassifications.FirstOrDefault(q => q.Id == line.ItemQualityClassificationId)?.Description,
                    InvoiceLineId = line.InvoiceLineId,
                    CustomerComment = line.CustomerComment,
                    UserComment = line.UserComment,
                    IsSpecialCase = line.IsSpecialCase,
                    Quantity = line.Quantity,
                    BinId = line.BinId,
                    BinName = bin?.Name,
                    LocationCode = line.LocationCode,
                    PrintItemLabel = line.PrintItemLabel,
                    BatchNumber = line.BatchNumber,
                    BestBeforeDate = line.BestBeforeDate,
                    LineAmount = amount,
                    ItemName = item?.Name,
                    InternalItemCode = item?.InternalCode,
                    ItemIdShop = item?.ShopCode,
                    ItemBarcode = line.ItemBarcode ?? item?.DefaultBarcode,
                    ItemId = line.ItemId,
                    InvoiceItemSerialNumber = invoiceLine?.SerialNumber,
                    InvoiceItemQuantity = invoiceLine?.Quantity ?? 0,
                    ReturnItemQuantity = line.Quantity
                });
            }

            dto.ReturnLinesTotalGross = dto.ReturnLines.Sum(l => l.LineAmount);
            return dto;
        }

        #endregion

        #region invoices

        private static IEnumerable<CustomerOrder> OrdersOf(Store store, Invoice invoice) =>
            invoice == null ? Enumerable.Empty<CustomerOrder>()
                : invoice.Lines.Select(l => store.FindOrderLine(l.OrderLineId)).Where(l => l != null).Select(store.OrderOf).Distinct();

        private static InvoiceDto ToDto(Store store, Invoice invoice, ICollection<string> statuses = null)
        {
            var orders = OrdersOf(store, invoice).ToList();
            var dto = new InvoiceDto
            {
                Id = invoice.Id,
                InvoiceNumber = invoice.InvoiceNumber,
                IsCreditDocument = invoice.IsCreditDocument,
                InvoiceDate = invoice.InvoiceDate,
                LocationId = invoice.LocationCode,
                ScanOutDate = invoice.ScanOutDate,
                ReturnTrackingId = invoice.ReturnTrackingId,
                ReturnTrackingIdHist = invoice.ReturnTrackingIdHist,
                CustomerKey = orders.FirstOrDefault()?.Id ?? 0,
                CustomerName = invoice.CustomerName,
                OrderDate = invoice.InvoiceDate,
                ReturnId = store.Returns.FirstOrDefault(r => r.InvoiceId == invoice.Id && !ClosedStatuses.Contains(r.StatusId))?.Id.ToString()
            };
            foreach (var line in invoice.Lines)
            {
                var status = store.FindOrderLine(line.OrderLineId)?.Status;
                if (statuses != null && statuses.Any() && status != null && !statuses.Contains(status, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                dto.InvoiceLines.Add(new InvoiceLineDto
                {
                    InvLineKey = line.Id,
                    Item = store.ToItemInfo(store.FindItem(line.ItemId), invoice.LocationCode, line.SerialNumber),
                    SerialNumber = line.SerialNumber,
                    Quantity = line.Quantity - line.ReturnedQuantity,
                    HasReturn = line.ReturnedQuantity >= line.Quantity,
                    LineAmount = line.LineAmount,
                    OrderLineId = line.OrderLineId
                });
            }

            dto.TotalGross = (float)invoice.Lines.Sum(l => l.LineAmount);
            return dto;
        }

        private static bool HasTrackingId(Invoice invoice, string trackingId) =>
            string.Equals(invoice.ReturnTrackingId, trackingId, StringComparison.OrdinalIgnoreCase)
            || (invoice.ReturnTrackingIdHist ?? string.Empty).Split(',', ';', ' ').Any(t => string.Equals(t.Trim(), trackingId, StringComparison.OrdinalIgnoreCase));

        private static void MapInvoices(WebApplication app, Store store)
        {
            app.MapGet(Invoices, (HttpContext context) =>
            {
                var number = Api.Query(context, "invoiceNumber");
                var invoice = store.Invoices.FirstOrDefault(i => string.Equals(i.InvoiceNumber, number, StringComparison.OrdinalIgnoreCase));
                return invoice == null ? Api.NotFound($"Invoice {number} does not exist.") : Api.Json(ToDto(store, invoice, Api.QueryList(context, "statuses")));
            });

            app.MapGet(Invoices + "/returntrackingid/{trackingId}", (string trackingId) =>
                Api.Json(store.Invoices.Where(i => HasTrackingId(i, trackingId)).Select(i => ToDto(store, i)).ToList()));

            app.MapGet(Invoices + "/Search", (HttpContext context) =>
            {
                string name = Api.Query(context, "Name"), city = Api.Query(context, "City"), zip = Api.Query(context, "Zip");
                string shopOrder = Api.Query(context, "ShopOrderNumber"), trackingId = Api.Query(context, "ReturnTrackingId");
                DateTime? from = Api.QueryDate(context, "ScanoutFrom"), to = Api.QueryDate(context, "ScanoutTo");
                var rows = store.Invoices.Where(i =>
                {
                    var orders = OrdersOf(store, i).ToList();
                    return (name == null || Api.Contains(i.CustomerName, name))
                           && (city == null || orders.Any(o => Api.Contains(o.City, city)))
                           && (zip == null || orders.Any(o => Api.Contains(o.Zip, zip)))
                           && (shopOrder == null || orders.Any(o => string.Equals(o.OrderNrExternal, shopOrder, StringComparison.OrdinalIgnoreCase)))
                           && (trackingId == null || HasTrackingId(i, trackingId))
                           && (from == null || i.ScanOutDate >= from)
                           && (to == null || i.ScanOutDate <= to);
                }).OrderByDescending(i => i.ScanOutDate).Take(SharedConstants.Invoices.ListResultsLimit)
                    .Select(i => new InvoiceSearchResultRowDto(i.InvoiceNumber, i.ScanOutDate, i.CustomerName)).ToList();
                return Api.Json(new InvoiceSearchResultDto(rows));
            });

            app.MapGet(Invoices + "/invoiceorders", (HttpContext context) =>
            {
                var invoice = store.Invoices.FirstOrDefault(i => i.Id == Api.QueryInt(context, "invoiceId"));
                return invoice == null
                    ? Api.NotFound($"Invoice {Api.Query(context, "invoiceId")} does not exist.")
                    : Api.Json(OrdersOf(store, invoice).Select(o => new CustomerOrderArchivedInfoDto { OrderId = o.Id, OrderNrExternal = o.OrderNrExternal, IsOrderArchived = o.IsArchived }).ToList());
            });

            // The invoices of the packages with the tracking id, each with its package's scan-out date.
            app.MapGet("/api/v0.2/invoicepackages/returntrackingid/{trackingId}", (string trackingId) =>
                Api.Json(store.InvoicePackages.Where(p => string.Equals(p.ReturnTrackingId, trackingId, StringComparison.OrdinalIgnoreCase))
                    .GroupBy(p => p.InvoiceId).Select(g => (Invoice: store.Invoices.FirstOrDefault(i => i.Id == g.Key), ScanOutDate: g.Max(p => p.ScanOutDate)))
                    .Where(x => x.Invoice != null)
                    .Select(x =>
                    {
                        var dto = ToDto(store, x.Invoice);
                        dto.ScanOutDate = x.ScanOutDate;
                        return dto;
                    }).ToList()));

            app.MapGet("/api/v0.2/archive/order", (HttpContext context) =>
            {
                var order = store.CustomerOrders.FirstOrDefault(o => o.Id == Api.QueryInt(context, "orderId"));
                if (order == null)
                {
                    return Api.NotFound($"Order {Api.Query(context, "orderId")} does not exist.");
                }

                var restored = order.IsArchived ? 1 : 0;
                order.IsArchived = false;
                return Api.Json(restored);
            });
        }

        #endregion

        #region document storage

        private static void MapDocuments(WebApplication app, Store store)
        {
            app.MapPost(Documents, async (HttpContext context) =>
            {
                var dto = await Api.Body<DocumentStorageCreateRequestDto>(context);
                if (dto == null || string.IsNullOrEmpty(dto.ContentBase64))
                {
                    return Api.BadRequest("The document is empty.");
                }

                try
                {
                    Convert.FromBase64String(dto.ContentBase64);
                }
                catch (FormatException)
                {
                    return Api.BadRequest("The document content is not base64.");
                }

                if (dto.DocumentType == DocumentStorageDocumentType.ReturnImage && store.Returns.All(r => r.Id != dto.DomainObjectId))
                {
                    return Api.NotFound($"Return {dto.DomainObjectId} does not exist.");
                }

                var document = new StoredDocument
                {
                    Id = Guid.NewGuid(), DocumentType = (int)dto.DocumentType, DomainObjectId = dto.DomainObjectId, FileName = dto.FileName,
                    ContentBase64 = dto.ContentBase64, Created = DateTime.Now
                };
                store.Documents.Add(document);
                return Api.Json(new DocumentStorageCreateResultDto { Id = document.Id, DomainObjectId = document.DomainObjectId });
            });

            app.MapDelete(Documents, (HttpContext context) =>
            {
                var id = Guid.TryParse(Api.Query(context, "StreamId"), out var guid) ? guid : Guid.Empty;
                return store.Documents.RemoveAll(d => d.Id == id) > 0 ? Api.Ok() : Api.NotFound($"Document {Api.Query(context, "StreamId")} does not exist.");
            });

            app.MapGet(Documents + "/{id:guid}", (Guid id) =>
            {
                var document = store.Documents.FirstOrDefault(d => d.Id == id);
                return document == null ? Api.NotFound($"Document {id} does not exist.") : Results.Bytes(Convert.FromBase64String(document.ContentBase64), MimeType(document.FileName));
            });
        }

        private static string MimeType(string fileName)
        {
            switch (Path.GetExtension(fileName ?? string.Empty).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".pdf": return "application/pdf";
                default: return "application/octet-stream";
            }
        }

        #endregion
    }
}
