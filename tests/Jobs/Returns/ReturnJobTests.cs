/*
 * Runs the Returns tile end to end. Each test starts an app session, logs in, drives the screens
 * with scripted taps, typing and scans, then checks both the rendered screen text and the
 * session's store. AddOpenCase seeds an open case for the tests that resume work. It also marks
 * one bulb as already returned, so the invoice's remaining quantities reflect it. The tests cover
 * creating a case line by line or all at once, searching invoices, resuming a case from two entry
 * points, attaching and deleting images, and finishing a case so its goods are booked.
 */
using System;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.Mobile.Features.Return;
using velnovio.Tests.Support;
using VelnovioApi;
using Xunit;

namespace velnovio.Tests.Jobs.Returns
{
    /// <summary>The return jobs from the Returns tile, against the server stand-in's invoices RE-2025-0001 (drill, 2 LED bulbs, phone) and RE-2025-0002.</summary>
    public class ReturnJobTests
    {
        /// <summary>An open case RET1 on RE-2025-0001 in which one of the two LED bulbs came back.</summary>
        internal static ReturnCase AddOpenCase(AppSession app)
        {
            var invoice = app.Store.Invoices.Single(i => i.InvoiceNumber == "RE-2025-0001");
            invoice.Lines.Single(l => l.Id == 1002).ReturnedQuantity = 1;
            // CreatedBy uses the same user the session logs in as.
            var returnCase = new ReturnCase { Id = 1, InvoiceId = invoice.Id, Created = DateTime.Now, CreatedBy = AppSession.User };
            // The seeded line sits in bin 16. The finishing test later expects one unit of item 3
            // booked there.
            returnCase.Lines.Add(new ReturnCaseLine { Id = 1, InvoiceLineId = 1002, ItemId = 3, Quantity = 1, ReasonId = 2, ItemQualityClassificationId = 3, BinId = 16, LocationCode = "RET" });
            app.Store.Returns.Add(returnCase);
            return returnCase;
        }

        [Fact]
        public void SingleLinesOfAnInvoiceBecomeAReturnCase()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Part of the LED bulbs: reason, comments, quality, then more than were invoiced.
            app.Execute("tap Returns", "type e1 RE-2025-0001", "tap Continue", "scan 036000291452", "type e1 def", "tap Continue",
                "type e1 Broken on arrival", "tap s1", "tap Continue", "tap Used, resellable");
            // Entering 3 exceeds the 2 bulbs on the invoice, so the message names 2 as the limit.
            var screen = app.Execute("type e1 3", "type e2 R-01", "tap Continue");
            Assert.Contains("The quantity must not exceed 2.", screen);
            screen = app.Execute("answer OK", "type e1 1", "tap Continue");
            // With quantity 1 the line is saved, and the new case shows as RET1.
            Assert.Contains("[r2] LED bulb E27 9W | 036000291452 | Quantity: | 1\n", screen);
            Assert.Contains("RET1", screen);

            // The whole drill, tapped in the list, goes into the same case.
            screen = app.Execute("tap Cordless drill", "tap WRONG", "tap Continue", "tap As new", "type e2 R-02", "tap Continue");
            Assert.Contains("Cordless drill 18V | 4006381333931 | Quantity: | 1 | Return created", screen);
            Assert.Contains("toolbar: Finish return\n", screen);

            var returnCase = Assert.Single(app.Store.Returns);
            Assert.Equal((int)ReturnStatusEnum.New, returnCase.StatusId);
            // The lines are expected in entry order. The first one, with the switch tapped, has
            // IsSpecialCase set and the customer comment. Bin R-01 maps to 16 and R-02 to 17.
            Assert.Collection(returnCase.Lines,
                l => Assert.Equal((1002, 1, 2, 3, "Broken on arrival", true, 16), (l.InvoiceLineId, l.Quantity, l.ReasonId, l.ItemQualityClassificationId, l.CustomerComment, l.IsSpecialCase, l.BinId)),
                l => Assert.Equal((1001, 1, 3, 2, null, false, 17), (l.InvoiceLineId, l.Quantity, l.ReasonId, l.ItemQualityClassificationId, l.CustomerComment, l.IsSpecialCase, l.BinId)));
            // Lines stay unbooked until the case is finished.
            Assert.DoesNotContain(returnCase.Lines, l => l.Booked);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ReturnAllTakesEveryLineAndClosesTheCase()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // After All, the close-return switch shows on and no quantity is asked for.
            var screen = app.Execute("tap Returns", "type e1 RE-2025-0001", "tap Continue", "tap All", "tap DISLIKE", "tap Damaged");
            Assert.Contains("Close return\n[s3] switch: on", screen);
            Assert.DoesNotContain("Quantity", screen);
            screen = app.Execute("type e1 NOBIN", "tap Continue");
            // An unknown bin code is refused before anything is saved.
            Assert.Contains("Bin does not exist.", screen);
            screen = app.Execute("answer OK", "type e1 R-02", "tap Continue");
            Assert.IsType<ReturnEnterInvoicePage>(app.CurrentPage);
            Assert.Contains("The return was saved.", screen);

            var returnCase = Assert.Single(app.Store.Returns);
            // Return all saves every invoice line at its full invoiced quantity and marks the case
            // Received.
            Assert.Equal((int)ReturnStatusEnum.Received, returnCase.StatusId);
            Assert.Equal(new[] { (1001, 1), (1002, 2), (1003, 1) }, returnCase.Lines.Select(l => (l.InvoiceLineId, l.Quantity)).OrderBy(l => l));
            // Every line gets the one reason, quality and bin chosen on the screen, and is booked
            // at once.
            Assert.All(returnCase.Lines, l => Assert.Equal((4, 4, 17, true), (l.ReasonId, l.ItemQualityClassificationId, l.BinId, l.Booked)));
            // Booking adds stock to bin 17. Item 4 keeps its serial number, and the other items
            // have none.
            Assert.Equal(new[] { (1, 1, (string)null), (3, 2, null), (4, 1, "SN-X2-0100") },
                app.Store.StockOf(17).Select(s => (s.ItemId, s.Quantity, s.SerialNumber)).OrderBy(s => s.ItemId));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void AdvancedSearchFindsTheInvoiceAndRestoresItsArchivedOrder()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // The search term "n" lists both invoices without asking to narrow the search.
            var screen = app.Execute("tap Returns", "tap Advanced search", "type e1 n", "tap Search");
            Assert.Contains("[r1] RE-2025-0002 | Customer name | :  | Ben Mueller | Scan out date", screen);
            Assert.Contains("RE-2025-0001 | Customer name | :  | Anna Schmidt", screen);
            Assert.DoesNotContain("narrow your search", screen);

            // The credit note cannot be returned against.
            screen = app.Execute("tap GS-2025-0001");
            Assert.Contains("Please scan a valid invoice document.", screen);
            screen = app.Execute("answer OK", "tap RE-2025-0002");
            Assert.IsType<ReturnInvoiceItemsPage>(app.CurrentPage);
            Assert.Contains("[r1] Wood screws 4x40 (200 pcs) | 96385074 | Quantity: | 3", screen);
            Assert.Contains("The customer data was restored.", screen);
            // Opening RE-2025-0002 unarchives its customer order.
            Assert.False(app.Store.CustomerOrders.Single(o => o.OrderNrExternal == "SO-10007").IsArchived);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void AnOpenCaseGoesOnFromTheListAndFromTheInvoice()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            var returnCase = AddOpenCase(app);

            // From the open returns list.
            var screen = app.Execute("tap Returns");
            // The seeded case heads the open returns list with its invoice number.
            Assert.Contains("[r1] RET | 1 | Invoice: | RE-2025-0001", screen);
            screen = app.Execute("tap r1", "scan 4006381333931", "tap DEF", "tap Continue", "tap As new", "type e2 R-01", "tap Continue");
            Assert.Contains("RET1\nReturn number", screen);
            // Scanning the drill again in the same case is refused.
            screen = app.Execute("scan 4006381333931");
            Assert.Contains("This item was already processed.", screen);

            // From the invoice number, choosing the case in the dialog.
            app.Execute("answer OK", "back", "tap Returns", "type e1 RE-2025-0001");
            screen = app.Execute("tap Continue");
            // An invoice that already has returns asks which case to continue.
            Assert.Contains("Invoice RE-2025-0001 already has returns.", screen);
            screen = app.Execute("tap r1", "scan 036000291452", "tap WRONG", "tap Continue", "tap Damaged", "type e2 R-02", "tap Continue");
            Assert.Contains("LED bulb E27 9W | 036000291452 | Quantity: | 1 | Return created", screen);

            Assert.Single(app.Store.Returns);
            // Lines are appended to the seeded case in order. The second bulb line brings the
            // returned bulbs up to the invoiced 2.
            Assert.Equal(new[] { (1002, 1), (1001, 1), (1002, 1) }, returnCase.Lines.Select(l => (l.InvoiceLineId, l.Quantity)));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ImagesAreAttachedToTheCaseAndDeletedWithALongPress()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            AddOpenCase(app);
            // A temporary file with a few fixed bytes serves as the photo. Its content is later
            // compared in base64.
            var photo = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 });

            var screen = app.Execute("tap Returns", "tap r1", "scan 4006381333931", "tap DEF", "tap Continue", "tap As new", "type e2 R-01", "tap Continue", "tap Attach images");
            Assert.Contains("No images available", screen);
            // Nothing picked in the gallery: nothing added; a photo that does not exist is not handed in.
            app.Execute("tap Open gallery");
            // A path that does not exist makes the session throw, and nothing is stored.
            Assert.Throws<ArgumentException>(() => app.Execute("photo " + photo + ".missing"));
            app.Execute("tap Open camera");
            // Neither the empty gallery nor an opened camera has stored anything yet.
            Assert.Empty(app.Store.Documents);
            app.Execute("photo " + photo, "tap Open camera", "photo " + photo);
            screen = app.Execute("tap ic_image_white.png");
            Assert.Equal(2, app.Store.Documents.Count);
            Assert.All(app.Store.Documents, d => Assert.Equal((1, (int)DocumentStorageDocumentType.ReturnImage, Convert.ToBase64String(System.IO.File.ReadAllBytes(photo))), (d.DomainObjectId, d.DocumentType, d.ContentBase64)));
            // File names are 17 digits followed by the case id: _Return_1.jpg.
            Assert.All(app.Store.Documents, d => Assert.Matches(@"^\d{17}_Return_1\.jpg$", d.FileName));
            Assert.Contains("[r2] " + System.IO.Path.GetFileName(photo), screen);

            // Keeps the first image so the test can check that the other one survives deletion.
            var first = app.ViewModel<ReturnImageGalleryViewModel>().ImagesCollection[0];
            // Answering No leaves both documents in place.
            app.Execute("hold r1", "answer No");
            Assert.Equal(2, app.Store.Documents.Count);
            screen = app.Execute("hold r1", "answer Yes");
            Assert.Contains("The image was deleted.", screen);
            Assert.Contains("[r1] ", screen);
            Assert.DoesNotContain("[r2]", screen);
            // After deletion only one row is left, so holding r2 throws.
            Assert.Throws<ArgumentException>(() => app.Execute("hold r2"));
            var kept = Assert.Single(app.Store.Documents);
            Assert.NotEqual(first.DocumentId, kept.Id.ToString());

            // The case's images are listed again on the next visit.
            app.Execute("back", "tap Attach images");
            var image = Assert.Single(app.ViewModel<ReturnImageGalleryViewModel>().ImagesCollection);
            // A reloaded image's path is built from the server base address and the document id.
            Assert.Equal(new Uri(app.Server.BaseAddress, "API.axd/api/v0.2/documentstorage/" + kept.Id).ToString(), image.Path);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void FinishingACaseMarksItReceivedAndBooksTheGoods()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            var returnCase = AddOpenCase(app);

            // Finish waits for a returned line.
            var screen = app.Execute("tap Returns", "tap r1", "tap Finish return");
            // Finish stays disabled until a line is returned in this visit, and the status stays
            // New.
            Assert.Contains("toolbar: Finish return (disabled)", screen);
            Assert.Equal((int)ReturnStatusEnum.New, returnCase.StatusId);

            screen = app.Execute("scan 4250367209127", "tap DEF", "tap Continue", "tap As new", "type e2 R-02", "tap Continue", "tap Finish return");
            Assert.IsType<ReturnEnterInvoicePage>(app.CurrentPage);
            Assert.Contains("The return was saved.", screen);
            Assert.Contains("Open returns\nNo data", screen);
            Assert.Equal((int)ReturnStatusEnum.Received, returnCase.StatusId);
            // Finishing books the seeded bulb into bin 16 and the scanned item, with its serial
            // number, into bin 17.
            Assert.Equal(1, app.Store.QuantityInBin(16, 3));
            Assert.Equal("SN-X2-0100", Assert.Single(app.Store.StockOf(17)).SerialNumber);
            Assert.Empty(app.Device.Errors);
        }
    }
}
