/*
 * Checks the replenishment rules at two levels. The mapper and the pick and put process models are
 * driven directly on hand-built lines. The last two tests run whole screens through an app session
 * and then inspect its store. PickModel and Line build the lines the model tests start from.
 * Settings is shared by all tests and feeds the scanned-code validation, with every database
 * setting it asks for answered with "false".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Mobile.Config;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Services.VelnovioSettings;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Jobs.Replenishment
{
    /// <summary>The rules the replenishment jobs rest on: line mapping, scanned codes, the pick and put models, refused transport bins and stock.</summary>
    public class ReplenishmentRuleTests
    {
        /// <summary>
        /// Lazy builds the settings service on its first use and then reuses it across tests. Its
        /// DbSettings client answers every requested setting, including Item_Instore_Add0toUPC,
        /// with "false".
        /// </summary>
        private static readonly Lazy<IVelnovioSettingsService> Settings = new Lazy<IVelnovioSettingsService>(() =>
            new VelnovioSettingsService(new DbSettings(), new[] { VelnovioDbSettingsEnum.Item_Instore_Add0toUPC }));

        [Fact]
        public void LinesTakeTheirBinsAndCodesFromTheServersFields()
        {
            // Uses the app's own mapper configuration, so a changed mapping profile fails here.
            var mapper = AutoMapperConfigMobile.Configure();

            // The detail DTO carries its bins as nested objects. The model must expose FromBin as
            // SourceBin and ScannableItemCodesList as Codes.
            var detail = mapper.Map<ReplenishmentLineItemModel>(new ReplenishmentItemDetailsDto
            {
                ReplenishmentId = 1, ReplenishmentLineId = 2, ItemId = 5, Eanupc = "4012345000016",
                TagList = new List<ItemTagDto> { new ItemTagDto { Name = "Batch Number" }, new ItemTagDto { Name = "B" } },
                FromBin = new ReplenishmentFromBinDto { Id = 4, Name = "B-01-01", Group = "B" },
                TransportBin = new TransportBinDto { Id = 10, Name = "T-001" },
                ScannableItemCodesList = new List<ReplenishmentItemCodeDto> { new ReplenishmentItemCodeDto { Code = "VITC" } }
            });
            Assert.Equal((4, "B-01-01", "B"), (detail.SourceBin.Id, detail.SourceBin.Name, detail.SourceBin.Group));
            Assert.Equal("T-001", detail.TransportBin.Name);
            Assert.Equal("VITC", detail.Codes.Single().Code);
            // The CSV string keeps both tag names in list order, joined by ", ". Of the two tags,
            // only "B" is expected as the ABC tag.
            Assert.Equal("Batch Number, B", detail.TagsCsvString);
            Assert.Equal("B", detail.AbcItemTag);

            // The flat search-line DTO has separate id and name fields. They must fill the same
            // nested SourceBin and TransportBin as the detail DTO's objects.
            var line = mapper.Map<ReplenishmentLineItemModel>(new SearchLinesDetailedDto { FromBinId = 1, FromBinName = "A-01-01", TransportBinId = 11, TransportBinName = "T-002" });
            Assert.Equal((1, "A-01-01"), (line.SourceBin.Id, line.SourceBin.Name));
            Assert.Equal((11, "T-002"), (line.TransportBin.Id, line.TransportBin.Name));
        }

        [Fact]
        public async Task AScannedCodeSelectsTheOpenLineItBelongsTo()
        {
            var model = PickModel(out var screws, out var tablets, out var picked);
            // Screws is expected because it is the first open line in list order.
            model.SetInitialItemForPick();
            Assert.Same(screws, model.CurrentItem);

            // An extra code of another open line makes that line the current one.
            Assert.Null(await ValidationHelper.ValidateScanendCodeForReplenishment(Settings, "VITC", model));
            Assert.Same(tablets, model.CurrentItem);
            // Scanning screws' own EAN moves the current line back to screws.
            Assert.Null(await ValidationHelper.ValidateScanendCodeForReplenishment(Settings, "96385074", model));
            Assert.Same(screws, model.CurrentItem);

            // Unknown codes and codes of lines done (or on another transport bin) are refused; the current line stays.
            foreach (var code in new[] { "4001000000096", picked.Eanupc, "" })
            {
                // Each refused scan returns a non-null message: an unknown EAN, the EAN of the
                // fully picked line, and an empty scan.
                Assert.NotNull(await ValidationHelper.ValidateScanendCodeForReplenishment(Settings, code, model));
                Assert.Same(screws, model.CurrentItem);
            }
        }

        [Fact]
        public void APickCountsOnItsLineAndAFinishedLineMovesOnToTheNextOpenOne()
        {
            var model = PickModel(out var screws, out var tablets, out _);
            model.SetInitialItemForPick();
            // Only the two open lines count as pages. The fully picked line and the line on bin 11
            // add none.
            Assert.Equal((1, 2), (model.CurrentPage, model.PageCount));

            // Four of the required 10 are picked, so 10 - 4 = 6 are left and screws stays current.
            model.UpdateCurrentItemAfterPick(new ReplenishmentLinePickUpdateDto { ReplenishmentLineId = screws.ReplenishmentLineId, PickedQty = 4 });
            Assert.Same(screws, model.CurrentItem);
            Assert.Equal(6, model.QtyLeftToPick);
            // After a partial pick, reporting the transport bin full must be allowed.
            Assert.True(model.TransportBinFullEnabled());

            // 4 + 6 = 10 reaches the required quantity. The model moves to tablets, and one page
            // is left.
            model.UpdateCurrentItemAfterPick(new ReplenishmentLinePickUpdateDto { ReplenishmentLineId = screws.ReplenishmentLineId, PickedQty = 6 });
            Assert.Same(tablets, model.CurrentItem);
            Assert.Equal((1, 1), (model.CurrentPage, model.PageCount));

            // A short report counts the rest as missing and leaves nothing for this transport bin.
            model.UpdateCurrentItemAfterReportingStockShortage(new ReplenishmentLineUpdateQtyDto { ReplenishmentLineId = tablets.ReplenishmentLineId, NotPickedQty = 5 });
            // NotPickedQty 5 equals tablets' required 5, so no open line is left for this bin.
            Assert.Equal(0, model.PageCount);
            // The document still has a line open on another transport bin.
            Assert.True(model.AnyMoreItemsToBePicked());

            // The page still shows while the model is reset for the next document.
            model.ResetCurrentItem();
            // Once reset, there is no current line, so the quantity left to pick reads 0.
            Assert.Equal(0, model.QtyLeftToPick);
        }

        [Fact]
        public void PutScansWithoutBatchAddUpAndBatchDataMustMatchAnOpenLine()
        {
            // Put works on a document in ReadyToPut, with lines already picked onto transport
            // bins.
            var document = new ReplenishmentDocumentModel { Id = 1, Status = ReplenishmentStatusEnum.ReadyToPut };
            // The batch and best-before tags make this line need batch data that matches a
            // recorded batch.
            var tablets = Line(2, 5, "4012345000016", transportBinId: 10, "Batch Number", "Best Before Date");
            tablets.PickedQty = 5;
            tablets.BatchManagementList = new List<ReplenishmentBatchManagementDto> { new ReplenishmentBatchManagementDto { BatchNumber = "L2402", BestBeforeDate = new DateTime(2027, 6, 30) } };
            var screws = Line(1, 10, "96385074", transportBinId: 10);
            var model = new ReplenishmentPutProcessModel(document) { TransportBin = new TransportBinDto { Id = 10, Name = "T-001" } };
            model.SetReplenishmentItems(new List<ReplenishmentLineItemModel> { screws, tablets, Line(3, 4, "4006381333931", transportBinId: 11) });
            Assert.Equal(new[] { screws, tablets }, model.ItemsForPut);

            model.CurrentItem = screws;
            // Two scans of item 1 without batch data merge into one entry: 2 + 3 = 5.
            model.AddScannedItemToList(new ItemDataParams { ItemId = 1, PutQty = 2 });
            model.AddScannedItemToList(new ItemDataParams { ItemId = 1, PutQty = 3 });
            Assert.Equal(5, model.ScannedItemDataParamsList.Single().PutQty);

            model.CurrentItem = tablets;
            model.CurrentItemBatchNumber.Value = "L2301";
            model.CurrentItemBestBeforeDate.Value = new DateTime(2027, 6, 30);
            // A batch number not in the line's batch list fails even with the right date. The
            // recorded number with the same date passes.
            Assert.False(model.ValidBatchManagementData());
            model.CurrentItemBatchNumber.Value = "L2402";
            Assert.True(model.ValidBatchManagementData());

            tablets.IsClosed = screws.IsClosed = true;
            Assert.True(model.AnyMoreItemsToBePut());
            Assert.False(model.AnyMoreItemsToBePutOnCurrentTransportBin());
        }

        [Fact]
        public void TransportBinsOfOtherDocumentsOrStillBeingPickedAreRefused()
        {
            // The using declaration disposes the session at the end of the test.
            using var app = AppSession.Start();
            // Leaves T-001 attached to document 5001 while that document is still in ReadyToPick.
            ReplenishmentJobTests.PickedIntoTransportBin(app.Store, "T-001", ReplenishmentStatusEnum.ReadyToPick);
            // A second document, 5002, with one open line, tries to pick into the same transport
            // bin.
            app.Store.Replenishments.Add(new VelnovioApi.Replenishment { Id = 2, DocumentNumber = 5002, FromLocationCode = "MAIN", ToLocationCode = "STORE",
                Lines = { new VelnovioApi.ReplenishmentLine { Id = 3, ItemId = 1, FromBinId = 1, RequiredQty = 2 } } });
            app.LoginBehindLicenceCheck();

            // Put takes the transport bin only once its document's picking is finished.
            var screen = app.Execute("tap Replenishment", "tap Put", "scan T-001");
            // Put refuses a transport bin whose document is still being picked, with the same
            // message as for an unknown bin.
            Assert.Contains("Transport bin does not exist.", screen);

            // Another document cannot pick into it, nor into a bin that is no transport bin.
            screen = app.Execute("answer OK", "back", "tap Pick", "tap 5002", "scan T-001");
            // The refusal names the document number that holds the bin.
            Assert.Contains("The transport bin is in use by replenishment 5001.", screen);
            // A storage bin scanned as a transport bin gets the unknown-bin message.
            screen = app.Execute("answer OK", "scan A-01-01");
            Assert.Contains("Transport bin does not exist.", screen);
            // Neither refusal may leave an attachment for document 2.
            Assert.DoesNotContain(app.Store.TransportBinAttachments, a => a.DocumentId == 2);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void APickNeedsTheItemsStockInItsSourceBin()
        {
            using var app = AppSession.Start();
            // Removes the stock of item 2 in bin 1 before login, so the pick scan below finds
            // none.
            app.Store.Stock.RemoveAll(s => s.BinId == 1 && s.ItemId == 2);
            app.LoginBehindLicenceCheck();
            app.Execute("tap Replenishment", "tap Pick", "tap 5001", "scan T-001");

            var screen = app.Execute("scan 96385074");

            Assert.Contains("No stock on bin.", screen);
            // The refused pick leaves the line's picked quantity at 0 and the document status at
            // New.
            Assert.Equal(0, app.Store.Replenishments.Single().Lines[0].PickedQty);
            Assert.Equal((int)ReplenishmentStatusEnum.New, app.Store.Replenishments.Single().Status);
            Assert.Empty(app.Device.Errors);
        }

        /// <summary>Document 1 on transport bin 10: screws (open), tablets (open, extra code VITC), bulbs (fully picked).</summary>
        private static ReplenishmentPickProcessModel PickModel(out ReplenishmentLineItemModel screws, out ReplenishmentLineItemModel tablets, out ReplenishmentLineItemModel picked)
        {
            // The pick model works on document 1 in ReadyToPick, picking into transport bin 10.
            var model = new ReplenishmentPickProcessModel(new ReplenishmentDocumentModel { Id = 1, Status = ReplenishmentStatusEnum.ReadyToPick })
            {
                TransportBin = new TransportBinDto { Id = 10, Name = "T-001" }
            };
            // Screws and tablets carry transport bin id 0, not the model's 10. The tests still
            // expect them as open lines of this pick.
            screws = Line(1, 10, "96385074", transportBinId: 0);
            tablets = Line(2, 5, "4012345000016", transportBinId: 0, "Batch Number");
            tablets.Codes = new List<ReplenishmentItemCodeDto> { new ReplenishmentItemCodeDto { Code = "VITC" } };
            // The fully picked line is on bin 10. Its EAN is the one the scan test expects to be
            // refused.
            picked = Line(3, 6, "036000291452", transportBinId: 10);
            picked.PickedQty = 6;
            model.SetReplenishmentItems(new List<ReplenishmentLineItemModel> { screws, tablets, picked, Line(4, 4, "4006381333931", transportBinId: 11) });
            return model;
        }

        /// <summary>
        /// ItemId is set equal to the line id, and each line starts with an empty batch list. Only
        /// tests that add batches see any.
        /// </summary>
        private static ReplenishmentLineItemModel Line(int id, int required, string ean, int transportBinId, params string[] tags)
        {
            return new ReplenishmentLineItemModel
            {
                ReplenishmentId = 1, ReplenishmentLineId = id, ItemId = id, Eanupc = ean, RequiredQty = required,
                Tags = tags.Select(t => new ItemTagDto { Name = t }).ToList(),
                BatchManagementList = new List<ReplenishmentBatchManagementDto>(),
                TransportBin = new TransportBinDto { Id = transportBinId }
            };
        }

        private class DbSettings : IVelnovioDbSettingServiceClient
        {
            public Task<IEnumerable<VelnovioDbSettingDto>> GetSettings(IEnumerable<VelnovioDbSettingsEnum> names)
            {
                // Answers every requested setting name with the string "false", whatever setting
                // is asked for.
                return Task.FromResult(names.Select(name => new VelnovioDbSettingDto { SettingName = name.ToString(), SettingValue = "false" }));
            }
        }
    }
}
