using System;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.Mobile.Features.Return;
using velnovio.Tests.Support;
using VelnovioApi;
using Xunit;

namespace velnovio.Tests.Jobs.Returns
{
    /// <summary>The rules the return jobs rest on: the invoice lookup, the advanced search, the item, reason and quality choice, a refused submit.</summary>
    public class ReturnRuleTests
    {
        private const string InvalidInvoice = "Please scan a valid invoice document or return tracking ID.";

        [Fact]
        public void TheInvoiceIsFoundByNumberThenPackageThenInvoiceTrackingId()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            app.Store.InvoicePackages.Add(new InvoicePackage { Id = 2, InvoiceId = 1, ReturnTrackingId = "PKG-NOT-SHIPPED" });
            app.Store.InvoicePackages.Add(new InvoicePackage { Id = 3, InvoiceId = 1, ReturnTrackingId = "PKG-SHARED", ScanOutDate = DateTime.Today });
            app.Store.InvoicePackages.Add(new InvoicePackage { Id = 4, InvoiceId = 2, ReturnTrackingId = "PKG-SHARED", ScanOutDate = DateTime.Today });
            app.Store.Invoices[0].Lines.Single(l => l.Id == 1001).ReturnedQuantity = 1;
            app.Execute("tap Returns");

            foreach (var (value, message) in new[]
            {
                ("XYZ-1", InvalidInvoice),
                ("GS-2025-0001", InvalidInvoice), // a credit note
                ("PKG-NOT-SHIPPED", InvalidInvoice), // a package that never left
                ("PKG-SHARED", "More than one return was found. Please use the advanced search.")
            })
            {
                Assert.Contains(message, app.Execute("type e1 " + value, "tap Continue"));
                app.Execute("answer OK");
            }

            // By its number, without the lines returned in full (the drill).
            var screen = app.Execute("type e1 RE-2025-0001", "tap Continue");
            Assert.DoesNotContain("Cordless drill", screen);
            Assert.Contains("[r1] LED bulb E27 9W", screen);

            // By an old tracking id of the invoice.
            app.Execute("back", "type e1 RT-099001", "tap Continue");
            Assert.Equal("RE-2025-0001", app.ViewModel<ReturnInvoiceItemsViewModel>().ProcessModel.Invoice.InvoiceNumber);

            // By a shipped package: its invoice's archived order is restored first.
            screen = app.Execute("back", "type e1 PKG-200002", "tap Continue");
            Assert.Equal("RE-2025-0002", app.ViewModel<ReturnInvoiceItemsViewModel>().ProcessModel.Invoice.InvoiceNumber);
            Assert.Contains("The customer data was restored.", screen);
            Assert.DoesNotContain(app.Store.CustomerOrders, o => o.IsArchived);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void TheAdvancedSearchKeepsItsDateRangeAndAddsPackagesForATrackingId()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            var screen = app.Execute("tap Returns", "tap Advanced search", "type ScanoutFrom 2025-05-03", "type ScanoutTo 2025-05-02", "tap Search");
            Assert.Contains("The end date must not be before the start date.", screen);
            // The end day counts to its last second: RE-2025-0002 left at 15:00.
            screen = app.Execute("answer OK", "type ScanoutTo 2025-05-03", "tap Search");
            Assert.Equal(new[] { "RE-2025-0002" }, app.ViewModel<ReturnAdvancedSearchResultsViewModel>().ProcessModel.Invoices.Select(i => i.InvoiceNumber));

            // Only a tracking id: the invoices of packages with it are added (RE-2025-0002 has it on a package only).
            app.Execute("tap Search again", "tap Clear", "type e5 PKG-200002", "tap Search");
            Assert.Equal(new[] { "RE-2025-0002" }, app.ViewModel<ReturnAdvancedSearchResultsViewModel>().ProcessModel.Invoices.Select(i => i.InvoiceNumber));
            screen = app.Execute("back", "type e1 Ben", "tap Search");
            Assert.Contains("No results", screen);

            // A full page of results asks for a narrower search.
            for (var i = 0; i < 120; i++)
            {
                app.Store.Invoices.Add(new Invoice { Id = 100 + i, InvoiceNumber = "BULK-" + i, CustomerName = "Bulk buyer", ScanOutDate = DateTime.Today });
            }
            screen = app.Execute("back", "tap Clear", "type e1 Bulk", "tap Search");
            Assert.Equal(100, app.ViewModel<ReturnAdvancedSearchResultsViewModel>().ProcessModel.Invoices.Count);
            Assert.Contains("Too many results. Please narrow your search.", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void TheItemLineReasonAndQualityAreChosenByTheirRules()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            // Only one reason besides the default one; the bulbs on a second line of the invoice, more of them.
            foreach (var reason in app.Store.ReturnReasons.Where(r => r.Code == "DEF" || r.Code == "WRONG"))
            {
                reason.IsEnabled = false;
            }
            app.Store.Invoices[0].Lines.Add(new InvoiceLine { Id = 1004, OrderLineId = 602, ItemId = 3, Quantity = 5, LineAmount = 24.95m });

            var screen = app.Execute("tap Returns", "type e1 RE-2025-0001", "tap Continue", "scan 4012345000016");
            Assert.Contains("Please scan a valid barcode.", screen);
            // The scanned bulbs go to the line with more of them; the one other reason is taken without asking.
            screen = app.Execute("answer OK", "scan 036000291452");
            Assert.Contains("Customer comment", screen);
            Assert.Contains("Customer does not like it\nReason", screen);
            // The default quality cannot be chosen.
            screen = app.Execute("tap Continue", "type e1 NA", "tap Continue");
            Assert.Contains("Invalid code.", screen);
            Assert.DoesNotContain("Not assessed", screen);
            screen = app.Execute("answer OK", "type e1 a", "tap Continue", "type e1 6", "type e2 R-01", "tap Continue");
            Assert.Contains("The quantity must not exceed 5.", screen);
            app.Execute("answer OK", "type e1 5", "tap Continue");

            var line = Assert.Single(Assert.Single(app.Store.Returns).Lines);
            Assert.Equal((1004, 5, 4, 2), (line.InvoiceLineId, line.Quantity, line.ReasonId, line.ItemQualityClassificationId));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ReturnAllIntoAnOpenCaseAddsEveryRemainingLine()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            var returnCase = ReturnJobTests.AddOpenCase(app);

            app.Execute("tap Returns", "tap r1", "tap All", "tap DEF", "tap As new", "type e1 R-02", "tap Continue");

            Assert.Equal((int)ReturnStatusEnum.Received, returnCase.StatusId);
            Assert.Equal(new[] { (1002, 1), (1001, 1), (1002, 1), (1003, 1) }, returnCase.Lines.Select(l => (l.InvoiceLineId, l.Quantity)));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ARefusedSubmitShowsTheServersMessageAndReloadsTheInvoice()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            app.Execute("tap Returns", "type e1 RE-2025-0001", "tap Continue", "scan 036000291452", "tap DEF", "tap Continue", "tap As new",
                "type e1 2", "type e2 R-01");
            // Meanwhile one of the bulbs was returned elsewhere.
            app.Store.Invoices[0].Lines.Single(l => l.Id == 1002).ReturnedQuantity = 1;

            var screen = app.Execute("tap Continue");
            Assert.Contains("At most 1 of LED bulb E27 9W can still be returned.", screen);
            screen = app.Execute("answer OK");
            Assert.IsType<ReturnInvoiceItemsPage>(app.CurrentPage);
            Assert.Contains("LED bulb E27 9W | 036000291452 | Quantity: | 1\n", screen);
            Assert.Empty(app.Store.Returns);
            Assert.Empty(app.Device.Errors);
        }
    }
}
