/*
 * Builds the replenishment pick page's whole visual tree in code and sets it as the page Content.
 * Every binding path is relative to the page's BindingContext, which this method does not set.
 * Item and bin details come from paths under ProcessModel, while the navigation commands and the
 * Quantity, ScannedBarcode, IsReadOnly and ContinueCommand paths are read from the context's top
 * level. The title, tags row, arrows and both entries are stored in page members rather than
 * locals.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.MobileShared.Helpers;
using Xamarin.Essentials;
using FFImageLoading.Forms;
using System;
using FreshMvvm;
using velnovio.Mobile.Features;
using FFImageLoading.Cache;
using velnovio.Mobile.Controls;

namespace velnovio.Mobile.Features.Replenishment.Pick
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentPickScanBarcodePage : ActivityPage
    {
        /// <summary>
        /// Content is assigned at the end, so calling this again replaces the whole tree and
        /// discards any previously built controls.
        /// </summary>
        private void BuildLayout()
        {
            TitleLabel = new Label { FontAttributes = FontAttributes.Bold };
            TitleLabel.SetBinding(Label.TextProperty, "ProcessModel.ReplenishmentDocument.DocumentNumber");

            var reverseOrderSwitch = new Switch();
            // TwoWay means flipping the switch writes back to ReplenishmentItemsOrderReversed, not
            // just displays it.
            reverseOrderSwitch.SetBinding(Switch.IsToggledProperty, "ProcessModel.ReplenishmentItemsOrderReversed", BindingMode.TwoWay);

            var binNameLabel = new Label();
            binNameLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.SourceBin.Name");

            var binGroupLabel = new Label();
            binGroupLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.SourceBin.Group");

            var qtyLeftLabel = new Label();
            // No converter or format is given, so the value appears as the binding's default text
            // conversion.
            qtyLeftLabel.SetBinding(Label.TextProperty, "ProcessModel.QtyLeftToPick");

            var itemNameLabel = new Label();
            itemNameLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.ItemName");

            var abcTagLabel = new Label();
            abcTagLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.AbcItemTag");

            var eanupcLabel = new Label();
            eanupcLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.Eanupc");

            var tagsLabel = new Label();
            tagsLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.TagsCsvString");

            // The horizontal layout holds only the single CSV label here, so all tags render as
            // one comma-joined string.
            TagsView = new StackLayout { Orientation = StackOrientation.Horizontal };
            TagsView.Children.Add(tagsLabel);

            // The height is fixed at 150 and AspectFit scales the image to fit inside that box
            // without cropping.
            var itemImage = new CachedImage { HeightRequest = 150, Aspect = Aspect.AspectFit };
            itemImage.SetBinding(CachedImage.SourceProperty, "ProcessModel.CurrentItem.ImageUrl");

            PrevLabel = new Label { Text = "<", HorizontalOptions = LayoutOptions.Start };
            var prevTap = new TapGestureRecognizer();
            // This path has no ProcessModel prefix, so the command must live on the binding
            // context itself.
            prevTap.SetBinding(TapGestureRecognizer.CommandProperty, "PreviousItemCommand");
            PrevLabel.GestureRecognizers.Add(prevTap);

            var currentPageSpan = new Span();
            currentPageSpan.SetBinding(Span.TextProperty, "ProcessModel.CurrentPage");
            var pageCountSpan = new Span();
            pageCountSpan.SetBinding(Span.TextProperty, "ProcessModel.PageCount");
            // The three spans render as current page, a literal separator and page count, for
            // example "3 / 7".
            var pageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FormattedText = new FormattedString
                {
                    Spans = { currentPageSpan, new Span { Text = " / " }, pageCountSpan }
                }
            };

            NextLabel = new Label { Text = ">", HorizontalOptions = LayoutOptions.End };
            var nextTap = new TapGestureRecognizer();
            nextTap.SetBinding(TapGestureRecognizer.CommandProperty, "NextItemCommand");
            NextLabel.GestureRecognizers.Add(nextTap);

            var pagingView = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { PrevLabel, pageLabel, NextLabel }
            };

            Quantity = new ContinueEntry { Keyboard = Keyboard.Numeric };
            Quantity.SetBinding(Entry.TextProperty, "Quantity", BindingMode.TwoWay);
            // Read-only state follows the IsReadOnly path, so the quantity can be locked without
            // rebuilding the entry.
            Quantity.SetBinding(InputView.IsReadOnlyProperty, "IsReadOnly", BindingMode.TwoWay);

            Barcode = new ContinueEntry();
            Barcode.SetBinding(Entry.TextProperty, "ScannedBarcode", BindingMode.TwoWay);
            Barcode.SetBinding(ContinueEntry.ContinueCommandProperty, "ContinueCommand", BindingMode.TwoWay);
            // The parameter is bound to the same ScannedBarcode path as the text, so the continue
            // command receives the barcode currently held in the binding source.
            Barcode.SetBinding(ContinueEntry.ContinueCommandParameterProperty, "ScannedBarcode", BindingMode.TwoWay);

            // A ScrollView wraps the stack so the long column of fields stays reachable on short
            // screens, and the Children order is the top-to-bottom display order.
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Padding = new Thickness(10),
                    Children =
                    {
                        TitleLabel,
                        reverseOrderSwitch,
                        binNameLabel,
                        binGroupLabel,
                        qtyLeftLabel,
                        itemNameLabel,
                        abcTagLabel,
                        eanupcLabel,
                        TagsView,
                        itemImage,
                        pagingView,
                        Quantity,
                        Barcode
                    }
                }
            };
        }
    }
}
