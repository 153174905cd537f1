/*
 * Drives the return step where the user picks which invoice lines to return. There are three ways
 * in: scanning or typing a barcode, tapping a line in the list, or returning every line. Each path
 * fills ProcessModel.CurrentLines and then calls ProcessReasonsAndItemQualities, which loads
 * enabled reasons and qualities, resets this screen's state and pushes the next page. A tapped
 * line goes through ContinueCommand with its id kept in _selectedInvoiceLineId, so validation
 * picks that exact line. OnContinue relies on the _invoiceLineModel that a successful
 * OnContinueValidate sets.
 */
using AutoMapper;
using MR.Gestures;
using velnovio.Domain.Common.Standard.Factories;
using velnovio.Domain.Common.Standard.ValueObjects;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Return;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnInvoiceItemsViewModel : ReturnToolbarViewModelBase
    {
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly IMapper _mapper;
        private string _scannedBarcode;
        /// <summary>
        /// Set only by a list tap. The next validation that finds an available line clears it, so a
        /// later scan falls back to the highest-quantity choice.
        /// </summary>
        private Int32? _selectedInvoiceLineId;
        private InvoiceLineModel _invoiceLineModel;
        private ICommand _returnAllCommand;
        /// <summary>
        /// True only between ReturnAll and ResetModel. It is copied into ProcessModel.ReturnAll to
        /// decide whether the item-quality page comes next.
        /// </summary>
        private Boolean _returnAllSelected;

        public ReturnInvoiceItemsViewModel(ICoreMobileServicesFactory coreFactory, IReturnService returnService, 
                Lazy<IVelnovioSettingsService> velnovioSettingsService, IMapper mapper) 
            : base(coreFactory, returnService)
        {
            _velnovioSettingsService = velnovioSettingsService;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns null when a line was chosen, otherwise a result carrying the alert to show.
        /// Matching uses the factory's normalised string, which depends on two stored settings,
        /// rather than the raw input.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            var addZeroToUpcSetting = await _velnovioSettingsService.Value.GetValue<Boolean>(VelnovioDbSettingsEnum.UpcAddZeroOption);
            var isHibcMode = await _velnovioSettingsService.Value.GetValue<Boolean>(VelnovioDbSettingsEnum.HibcMode);
            Barcode barcode;

            try
            {
                barcode = BarcodeFactory.Instance.CreateFromString(ScannedBarcode, addZeroToUpcSetting, isHibcMode);
            }
            catch (InvalidCastException)
            {
                return new ValidationResult(VelnovioMobileResource.General_Alert_ScanValidBarcode);
            }

            var barcodeValue = barcode.ToString();

            // Only scannable barcodes count. Several lines can match when the same item appears
            // more than once on the invoice.
            var matchingInvoiceLines = ProcessModel.InvoiceItems.Where(invoiceLine =>
                    invoiceLine.Item.Barcodes.Any(x => x.Value == barcodeValue && x.Scannable))
                .ToList();

            if (matchingInvoiceLines.Any() == false)
            {
                return new ValidationResult(VelnovioMobileResource.General_Alert_ScanValidBarcode);
            }

            // When every matching line already has a return, the item is reported as already
            // processed rather than as an invalid barcode.
            var hasAvailableReturns = matchingInvoiceLines.Any(x => !x.HasReturn);

            if (hasAvailableReturns)
            {
                //if a line was selected, use it and clear selectedInvoiceLineId
                if (_selectedInvoiceLineId.HasValue)
                {
                    // The tapped line's id may not be among the matches, because its item code is
                    // compared against its scannable barcodes. In that case this yields null.
                    _invoiceLineModel = matchingInvoiceLines.FirstOrDefault(x => x.Id == _selectedInvoiceLineId.Value);
                    _selectedInvoiceLineId = null; 
                }
                else
                {
                    // Prefer the not yet returned line with the highest quantity
                    _invoiceLineModel = matchingInvoiceLines
                        .OrderByDescending(x => x.Quantity)
                        .FirstOrDefault(x => !x.HasReturn);
                }

                // Null can only come from the selected-id branch. The other branch always finds a
                // line because hasAvailableReturns is true; for example, lines with quantities 1
                // and 4 pick the 4.
                if (_invoiceLineModel == null)
                {
                    return new ValidationResult(VelnovioMobileResource.General_Alert_ScanValidBarcode);
                }

                return null;
            }

            return new ValidationResult(VelnovioMobileResource.General_Alert_ItemAlreadyProcessed);
        }

        public override Task OnContinue()
        {
            var itemModel = _mapper.Map<ItemInfoModel>(_invoiceLineModel.Item);
            itemModel.AdditionalInfoName = VelnovioMobileResource.General_SerialNumber;
            itemModel.AdditionalInfoValue = _invoiceLineModel.SerialNumber;

            // A single-line return; ReturnAll builds the multi-line list instead.
            ProcessModel.CurrentLines = new List<SelectedReturnLine>
            {
                new SelectedReturnLine(_invoiceLineModel.Id, _invoiceLineModel.ItemCodeDisplay.Value) { ItemInfo = itemModel }
            };

            return ProcessReasonsAndItemQualities();
        }

        private async Task ProcessReasonsAndItemQualities()
        {
            ProcessModel.ItemQualities = (await ReturnService.GetItemQualityClassifications())
                .Where(x => x.IsEnabled == true).ToList();

            ProcessModel.Reasons = (await ReturnService.GetReasons())
                .Where(x => x.IsEnabled == true).ToList();

            ProcessModel.ReturnAll = _returnAllSelected;

            // Runs after the flag has been copied, clearing the scanned text and return-all state
            // so this page starts empty when revisited.
            ResetModel();
            
            // With one enabled reason it is applied automatically. With exactly two, the
            // non-default one is applied, so a default plus a specific reason picks the specific
            // one. Any other count, including zero, sends the user to the reason page and skips
            // the navigation below.
            switch (ProcessModel.Reasons.Count)
            {
                case 1:
                    AssignReasonToLines(ProcessModel.Reasons.First());
                    break;
                case 2:
                    var nonDefaultReason = ProcessModel.Reasons.First(x => x.IsDefault == false);
                    AssignReasonToLines(nonDefaultReason);
                    break;
                default:
                    await CoreMethods.PushPageModel<ReturnReasonViewModel>(ProcessModel, false, true);
                    return;
            }

            // Return-all continues to item quality, while a single line goes straight to comments.
            if (ProcessModel.ReturnAll)
            {
                await CoreMethods.PushPageModel<ReturnItemQualityViewModel>(ProcessModel, false, true);
            }
            else
            {
                await CoreMethods.PushPageModel<ReturnCommentsViewModel>(ProcessModel, false, true);
            }
        }

        private void AssignReasonToLines(CodeTableValueDto reason)
        {
            foreach (var line in ProcessModel.CurrentLines)
            {
                line.Reason = reason;
            }
        }

        public override bool CanContinue(Object param)
        {
            return !string.IsNullOrWhiteSpace(ScannedBarcode);
        }

        /// <summary>
        /// The getter always returns null, so the list keeps no lasting selection and tapping the
        /// same line again still fires the setter.
        /// </summary>
        public InvoiceLineModel SelectedItem
        {
            get => null;
            set 
            {
                if (value == null)
                {
                    return;
                }

                ProcessSelection(value);
                RaisePropertyChanged();
            }
        }

        public String ScannedBarcode
        {
            get => _scannedBarcode;
            set
            {
                _scannedBarcode = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        private void ProcessSelection(InvoiceLineModel selectedItem)
        {
            // Taps on lines that already have a return are ignored.
            if (selectedItem.HasReturn)
            {
                return;
            }

            // Writes the field directly, bypassing the change notification and the CanExecute
            // refresh, then runs Continue with the line's item code as the barcode.
            _scannedBarcode = selectedItem.ItemCodeDisplay.Value;
            _selectedInvoiceLineId = selectedItem.Id;

            ContinueCommand.Execute(null);
        }

        private void ResetModel()
        {
            ScannedBarcode = string.Empty;
            _returnAllSelected = false;
        }

        public ICommand ReturnAllCommand
        {
            get => _returnAllCommand ?? (_returnAllCommand = new VelnovioTaskCommand(o => ReturnAll()));
        }

        /// <summary>
        /// Offered only while no invoice line has a return; for an empty invoice All yields true.
        /// </summary>
        public Boolean ReturnAllEnabled => ProcessModel.InvoiceItems.All(x => x.HasReturn == false);

        private Task ReturnAll()
        {
            _returnAllSelected = true;
            // Includes every invoice line, and each line's item info is built the same way
            // OnContinue builds it.
            ProcessModel.CurrentLines = ProcessModel.InvoiceItems.Select(x => 
                    new SelectedReturnLine(x.Id, x.ItemCodeDisplay.Value)
                    { 
                        ItemInfo = new Func<ItemInfoModel>(() =>
                        {
                            var itemModel = _mapper.Map<ItemInfoModel>(x.Item);
                            itemModel.AdditionalInfoName = VelnovioMobileResource.General_SerialNumber;
                            itemModel.AdditionalInfoValue = x.SerialNumber;
                            return itemModel;
                        }).Invoke()
                    }).ToList();

            return ProcessReasonsAndItemQualities();
        }
    }
}
