/*
 * Builds the replenishment pick page in code. A scroll view holds the document header, the source
 * bin with the quantity left, the item details and the paging row. A fixed footer below it holds
 * the quantity and barcode entries and the continue button. Left and right swipes bind to the same
 * next and previous item commands as the Prev and Next taps.
 */
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Converters;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.Pick
{
    [XamlFilePath("Features\\Replenishment\\Pick\\ReplenishmentPickScanBarcodePage.xaml")]
    public partial class ReplenishmentPickScanBarcodePage : ActivityPage
    {
        private Label TitleLabel;
        private StackLayout TagsView;
        private Label PrevLabel;
        private Label NextLabel;
        private ContinueEntry Quantity;
        private ContinueEntry Barcode;

        /// <summary>
        /// Builds the page in code; the bound names (ProcessModel.*, Quantity, ScannedBarcode, the
        /// item commands) must match the binding context's properties, since a mismatched path
        /// silently shows nothing.
        /// </summary>
        private void InitializeComponent()
        {
            Title = TranslateText("Replenishment_Pick_Title");

            // Document header
            var documentNumberCaption = new Label
            {
                Text = TranslateText("Replenishment_DocumentNr"),
                VerticalTextAlignment = TextAlignment.Center
            };
            var documentNumberLabel = new Label
            {
                Style = FindStaticResource<Style>("LabelTitle"),
                VerticalTextAlignment = TextAlignment.Center
            };
            documentNumberLabel.SetBinding(Label.TextProperty, "ProcessModel.ReplenishmentDocument.DocumentNumber");
            var documentLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "PickItemDetail",
                Children = { documentNumberCaption, documentNumberLabel }
            };

            var sortImage = new CachedImage
            {
                Source = "sort_numeric_down_alt.png",
                HeightRequest = 25d,
                WidthRequest = 25d
            };
            sortImage.SetBinding(VisualElement.IsVisibleProperty, "ProcessModel.ReplenishmentItemsOrderReversed");
            var sortLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Children = { sortImage }
            };

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20d, 10d),
                Children = { documentLayout, sortLayout }
            };

            // Bin and quantity
            var binLabel = new BinLabel
            {
                TextColor = FindStaticResource<Color>("TextColor"),
                FontSize = 28d,
                FontAttributes = FontAttributes.Bold
            };
            binLabel.SetBinding(BinLabel.BinNameProperty, "ProcessModel.CurrentItem.SourceBin.Name");
            var binGroupLabel = new Label
            {
                TextColor = FindStaticResource<Color>("SecondaryTextColor"),
                AutomationId = "BinGroupName"
            };
            binGroupLabel.SetBinding(Label.TextProperty, new Binding("ProcessModel.CurrentItem.SourceBin.Group", converter: new DefaultValueConverter(), converterParameter: "-"));
            var binLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Spacing = 0d,
                Children = { binLabel, binGroupLabel }
            };

            var requiredQuantityLabel = new Label
            {
                TextColor = FindStaticResource<Color>("TextColor"),
                FontSize = 28d,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.End,
                AutomationId = "RequiredQty"
            };
            requiredQuantityLabel.SetBinding(Label.TextProperty, "ProcessModel.QtyLeftToPick");
            var quantityCaption = new Label
            {
                Text = TranslateText("Replenishment_Pick_Quantity"),
                TextColor = FindStaticResource<Color>("SecondaryTextColor")
            };
            var quantityLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Spacing = 0d,
                Children = { requiredQuantityLabel, quantityCaption }
            };

            var binQuantityLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#F2F2F2"),
                Padding = new Thickness(20d, 10d),
                Spacing = 15d,
                Margin = new Thickness(0d),
                Children = { binLayout, quantityLayout }
            };

            // Item details
            TitleLabel = new Label
            {
                Style = FindStaticResource<Style>("LabelTitle"),
                Text = TranslateText("ItemInfo_Name")
            };

            var itemNameLabel = new Label
            {
                Style = FindStaticResource<Style>("LabelPrimary"),
                FontSize = 21d
            };
            itemNameLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.ItemName");
            var itemNameCaption = new Label
            {
                Text = TranslateText("General_ItemName"),
                Style = FindStaticResource<Style>("LabelDescription")
            };
            var itemNameLayout = new StackLayout
            {
                Spacing = 0d,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Children = { itemNameLabel, itemNameCaption }
            };

            var abcTagLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 30d,
                HorizontalOptions = LayoutOptions.End,
                MinimumWidthRequest = 40d,
                Style = FindStaticResource<Style>("LabelPrimary")
            };
            abcTagLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.AbcItemTag");

            var itemNameRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 20d,
                Children = { itemNameLayout, abcTagLabel }
            };

            var barcodeLabel = new Label
            {
                Style = FindStaticResource<Style>("LabelPrimary")
            };
            barcodeLabel.SetBinding(Label.TextProperty, new Binding("ProcessModel.CurrentItem.Eanupc", converter: new DefaultValueConverter(), converterParameter: "-"));
            var barcodeCaption = new Label
            {
                Text = TranslateText("General_Barcode"),
                Style = FindStaticResource<Style>("LabelDescription")
            };
            var barcodeLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Spacing = 0d,
                Children = { barcodeLabel, barcodeCaption }
            };
            var barcodeRow = new StackLayout
            {
                Spacing = 0d,
                Orientation = StackOrientation.Horizontal,
                Children = { barcodeLayout }
            };

            var tagsLabel = new Label
            {
                Style = FindStaticResource<Style>("LabelPrimary")
            };
            tagsLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentItem.TagsCsvString");
            var tagsCaption = new Label
            {
                Text = TranslateText("General_Tags"),
                Style = FindStaticResource<Style>("LabelDescription")
            };
            TagsView = new StackLayout
            {
                Spacing = 0d,
                Children = { tagsLabel, tagsCaption }
            };

            var itemImageCaption = new Label
            {
                Text = TranslateText("General_ItemImage"),
                HorizontalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 12d
            };
            var itemImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0d),
                DownsampleToViewSize = true,
                MinimumHeightRequest = 50d,
                LoadingPlaceholder = "imagePlaceholder.png",
                ErrorPlaceholder = "ic_imageBroken.png",
                RetryCount = 1,
                CacheType = CacheType.Memory
            };
            itemImage.SetBinding(CachedImage.SourceProperty, "ProcessModel.CurrentItem.ImageUrl");
            var itemImageLayout = new StackLayout
            {
                Spacing = 10d,
                Children = { itemImageCaption, itemImage }
            };

            var itemLayout = new StackLayout
            {
                Padding = new Thickness(20d, 10d),
                Spacing = 10d,
                Children = { TitleLabel, itemNameRow, barcodeRow, TagsView, itemImageLayout }
            };

            // Paging
            var previousTap = new TapGestureRecognizer();
            previousTap.SetBinding(TapGestureRecognizer.CommandProperty, "PreviousItemCommand");
            PrevLabel = new Label
            {
                Text = TranslateText("General_Prev_Capitalised"),
                HorizontalOptions = LayoutOptions.Start,
                FontSize = 12d,
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center
            };
            PrevLabel.GestureRecognizers.Add(previousTap);

            var pageColor = Color.FromHex("#B6B6B6");
            var currentPageLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = pageColor
            };
            currentPageLabel.SetBinding(Label.TextProperty, "ProcessModel.CurrentPage");
            var pageSeparatorLabel = new Label
            {
                Text = "/",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = pageColor
            };
            var pageCountLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = pageColor
            };
            pageCountLabel.SetBinding(Label.TextProperty, "ProcessModel.PageCount");
            var pageLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Children = { currentPageLabel, pageSeparatorLabel, pageCountLabel }
            };

            var nextTap = new TapGestureRecognizer();
            nextTap.SetBinding(TapGestureRecognizer.CommandProperty, "NextItemCommand");
            NextLabel = new Label
            {
                Text = TranslateText("General_Next_Capitalised"),
                HorizontalOptions = LayoutOptions.End,
                FontSize = 12d,
                FontAttributes = FontAttributes.Bold,
                VerticalTextAlignment = TextAlignment.Center
            };
            NextLabel.GestureRecognizers.Add(nextTap);

            var pagingRow = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 30d,
                Children = { PrevLabel, pageLayout, NextLabel }
            };
            var pagingLayout = new StackLayout
            {
                BackgroundColor = Color.FromHex("#F7F7F7"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20d),
                Children = { pagingRow }
            };

            // Scrollable content with swipe navigation
            var nextSwipe = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
            nextSwipe.SetBinding(SwipeGestureRecognizer.CommandProperty, "NextItemCommand");
            var previousSwipe = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
            previousSwipe.SetBinding(SwipeGestureRecognizer.CommandProperty, "PreviousItemCommand");

            var contentLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Spacing = 0d,
                Children = { headerLayout, binQuantityLayout, itemLayout, pagingLayout }
            };
            contentLayout.GestureRecognizers.Add(nextSwipe);
            contentLayout.GestureRecognizers.Add(previousSwipe);

            var scrollView = new ScrollView { Content = contentLayout };

            // Entry area
            var quantityEntryCaption = new Label { Text = TranslateText("General_Quantity") };
            Quantity = new ContinueEntry
            {
                Keyboard = Keyboard.Numeric,
                AutomationId = "QuantityEnter"
            };
            Quantity.SetBinding(Entry.TextProperty, "Quantity");
            Quantity.SetValue(AdvancedEntry.SelectAllProperty, true);
            Quantity.SetValue(AdvancedEntry.ShowKeyboardProperty, false);
            Quantity.SetBinding(InputView.IsReadOnlyProperty, "IsReadOnly");

            var itemCodeCaption = new Label { Text = TranslateText("General_ItemCode") };
            Barcode = new ContinueEntry
            {
                Keyboard = Keyboard.Default,
                AutomationId = "ItemCodeEnter"
            };
            Barcode.SetBinding(Entry.TextProperty, "ScannedBarcode");
            Barcode.SetValue(AdvancedEntry.SelectAllProperty, true);
            Barcode.SetValue(AdvancedEntry.ShowKeyboardProperty, false);

            var entriesLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { quantityEntryCaption, Quantity, itemCodeCaption, Barcode }
            };

            var continueButton = new ContinueButton { AutomationId = "Continue" };
            continueButton.SetBinding(ContinueButton.ContinueCommandProperty, "ContinueCommand");
            continueButton.SetBinding(ContinueButton.BarcodeProperty, "ScannedBarcode");
            var continueLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0d, 0d, 0d, 5d),
                Children = { continueButton }
            };

            var entryRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 30d,
                Padding = new Thickness(0d),
                Children = { entriesLayout, continueLayout }
            };
            var footerLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(20d, 20d, 20d, 10d),
                Spacing = 10d,
                Children = { entryRow }
            };

            Content = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Children = { scrollView, footerLayout }
            };

            // The entries are found by name for the default focus, as XAML names them.
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName(nameof(Quantity), Quantity);
            nameScope.RegisterName(nameof(Barcode), Barcode);
        }

        /// <summary>
        /// Text is resolved through the same markup extension that XAML uses, so keys translate the
        /// same way there.
        /// </summary>
        private static string TranslateText(string key)
        {
            // Passing null works only if TranslateExtension ignores the service provider.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private static T FindStaticResource<T>(string key)
        {
            // Throws KeyNotFoundException for a missing key; the cast throws on a type mismatch.
            return (T)Application.Current.Resources[key];
        }
    }
}
