/*
 * Builds the put page's view in code: the document number, quantity and item-or-bin entries with a
 * continue button, suggested bins, the last replenished item and the transport bin, all bound by
 * string paths to the page model and its ProcessModel. It also registers both entries in a name
 * scope so the default focus can find them by name.
 */
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Converters;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.Put
{
	public partial class ReplenishmentPutEnterQuantityAndItemOrBinPage : ActivityPage
	{
		private ReplenishmentPutEnterQuantityAndItemOrBinPage ReplenishmentPutEnterQtyAndItemOrBinPage;
		private StackLayout DocumentNrStackLayout;
		private AdvancedEntry Quantity;
		private ContinueEntry EntryBinOrBarcode;
		private ContinueButton ContinueButton;
		private Label TitleLabel;
		private StackLayout TagsView;

		public ReplenishmentPutEnterQuantityAndItemOrBinPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// OnAppearing subscribes to Quantity, so this must run before it; texts and styles are
		/// read once here and are not updated later.
		/// </summary>
		private void InitializeComponent()
		{
			ReplenishmentPutEnterQtyAndItemOrBinPage = this;
			Title = Translate("Replenishment_Put_Title");

			var rootLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(20),
				Spacing = 15
			};

			// Document number
			var documentNrLabel = new Label { Text = Translate("Replenishment_DocumentNr") };
			var documentNrValueLabel = new Label { Style = GetStyle("LabelTitle") };
			documentNrValueLabel.SetBinding(Label.TextProperty, "ProcessModel.ReplenishmentDocument.DocumentNumber");
			var itemDetailsLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Start,
				AutomationId = "PutItemDetails"
			};
			itemDetailsLayout.Children.Add(documentNrLabel);
			itemDetailsLayout.Children.Add(documentNrValueLabel);
			DocumentNrStackLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			DocumentNrStackLayout.Children.Add(itemDetailsLayout);
			rootLayout.Children.Add(DocumentNrStackLayout);

			// Quantity
			rootLayout.Children.Add(new Label { Text = Translate("General_Quantity") });
			Quantity = new AdvancedEntry
			{
				Keyboard = Keyboard.Numeric,
				AutomationId = "QuantityEnter"
			};
			Quantity.SetBinding(Entry.TextProperty, "Quantity");
			Quantity.SetValue(AdvancedEntry.SelectAllProperty, true);
			Quantity.SetValue(AdvancedEntry.ShowKeyboardProperty, false);
			rootLayout.Children.Add(Quantity);

			// Item or bin
			var scanItemOrBinLabel = new Label();
			scanItemOrBinLabel.SetBinding(Label.TextProperty, "ScanItemOrBinLabelText");
			rootLayout.Children.Add(scanItemOrBinLabel);
			EntryBinOrBarcode = new ContinueEntry { AutomationId = "BinOrItemCodeEnter" };
			EntryBinOrBarcode.SetBinding(Entry.TextProperty, "ScannedBarcode");
			EntryBinOrBarcode.SetValue(AdvancedEntry.SelectAllProperty, true);
			EntryBinOrBarcode.SetValue(AdvancedEntry.ShowKeyboardProperty, false);
			rootLayout.Children.Add(EntryBinOrBarcode);

			ContinueButton = new ContinueButton { AutomationId = "Continue" };
			ContinueButton.SetBinding(ContinueButton.ContinueCommandProperty, "ContinueCommand");
			ContinueButton.SetBinding(ContinueButton.BarcodeProperty, "ScannedBarcode");
			rootLayout.Children.Add(ContinueButton);

			// Suggested bins
			var suggestedBinsDivider = new BoxView { Style = GetStyle("HorizontalDivider") };
			suggestedBinsDivider.SetBinding(VisualElement.IsVisibleProperty, "ProcessModel.ShouldDisplaySuggestedBins");
			rootLayout.Children.Add(suggestedBinsDivider);
			var suggestedBins = new SuggestedBinsControl { HorizontalOptions = LayoutOptions.FillAndExpand };
			suggestedBins.SetBinding(VisualElement.IsVisibleProperty, "ProcessModel.ShouldDisplaySuggestedBins");
			rootLayout.Children.Add(suggestedBins);

			// Last replenished item
			var lastItemLayout = new StackLayout
			{
				Padding = new Thickness(0),
				Spacing = 10
			};
			lastItemLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ProcessModel.LastScannedItem", converter: new HasValueConverter()));

			TitleLabel = new Label
			{
				Style = GetStyle("LabelTitle"),
				Text = Translate("Replenishment_Last_Replenished_Item")
			};
			lastItemLayout.Children.Add(TitleLabel);

			var itemNameRow = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 20
			};
			var itemNameLayout = new StackLayout
			{
				Spacing = 0,
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			var itemNameLabel = new Label
			{
				Style = GetStyle("LabelPrimary"),
				FontSize = 21
			};
			itemNameLabel.SetBinding(Label.TextProperty, "ProcessModel.LastScannedItem.ItemName");
			itemNameLayout.Children.Add(itemNameLabel);
			itemNameLayout.Children.Add(new Label
			{
				Text = Translate("General_ItemName"),
				Style = GetStyle("LabelDescription")
			});
			itemNameRow.Children.Add(itemNameLayout);
			var abcTagLabel = new Label
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 30,
				HorizontalOptions = LayoutOptions.End,
				MinimumWidthRequest = 40,
				Style = GetStyle("LabelPrimary")
			};
			abcTagLabel.SetBinding(Label.TextProperty, "ProcessModel.LastScannedItem.AbcItemTag");
			itemNameRow.Children.Add(abcTagLabel);
			lastItemLayout.Children.Add(itemNameRow);

			var barcodeRow = new StackLayout
			{
				Spacing = 0,
				Orientation = StackOrientation.Horizontal
			};
			var barcodeLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Spacing = 0
			};
			var barcodeLabel = new Label { Style = GetStyle("LabelPrimary") };
			barcodeLabel.SetBinding(Label.TextProperty, new Binding("ProcessModel.LastScannedItem.Eanupc", converter: new DefaultValueConverter(), converterParameter: "-"));
			barcodeLayout.Children.Add(barcodeLabel);
			barcodeLayout.Children.Add(new Label
			{
				Text = Translate("General_Barcode"),
				Style = GetStyle("LabelDescription")
			});
			barcodeRow.Children.Add(barcodeLayout);
			lastItemLayout.Children.Add(barcodeRow);

			TagsView = new StackLayout { Spacing = 0 };
			var tagsLabel = new Label { Style = GetStyle("LabelPrimary") };
			tagsLabel.SetBinding(Label.TextProperty, "ProcessModel.LastScannedItem.TagsCsvString");
			TagsView.Children.Add(tagsLabel);
			TagsView.Children.Add(new Label
			{
				Text = Translate("General_Tags"),
				Style = GetStyle("LabelDescription")
			});
			lastItemLayout.Children.Add(TagsView);

			var imageLayout = new StackLayout { Spacing = 10 };
			imageLayout.Children.Add(new Label
			{
				Text = Translate("General_ItemImage"),
				HorizontalTextAlignment = TextAlignment.Center,
				FontAttributes = FontAttributes.Bold,
				FontSize = 12
			});
			var itemImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				Margin = new Thickness(0),
				DownsampleToViewSize = true,
				MinimumHeightRequest = 50,
				LoadingPlaceholder = ImageSource.FromFile("imagePlaceholder.png"),
				ErrorPlaceholder = ImageSource.FromFile("ic_imageBroken.png"),
				RetryCount = 1,
				CacheType = CacheType.Memory
			};
			itemImage.SetBinding(CachedImage.SourceProperty, "ProcessModel.LastScannedItem.ImageUrl");
			imageLayout.Children.Add(itemImage);
			lastItemLayout.Children.Add(imageLayout);
			rootLayout.Children.Add(lastItemLayout);

			rootLayout.Children.Add(new BoxView { Style = GetStyle("HorizontalDivider") });

			// Transport bin
			var transportBinRow = new StackLayout { Orientation = StackOrientation.Horizontal };
			var transportBinLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Spacing = 0
			};
			var transportBinNameLabel = new Label
			{
				Style = GetStyle("LabelPrimary"),
				FontAttributes = FontAttributes.Bold
			};
			transportBinNameLabel.SetBinding(Label.TextProperty, "ProcessModel.TransportBin.Name");
			transportBinLayout.Children.Add(transportBinNameLabel);
			var transportBinTitleLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
			transportBinTitleLayout.Children.Add(new Label
			{
				Text = Translate("Replenishment_Transport_Bin_Title"),
				Style = GetStyle("LabelDescription")
			});
			transportBinLayout.Children.Add(transportBinTitleLayout);
			transportBinRow.Children.Add(transportBinLayout);
			rootLayout.Children.Add(transportBinRow);

			Content = new ScrollView { Content = rootLayout };

			// The entries are found by name for the default focus, as XAML names them.
			INameScope nameScope = new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName(nameof(Quantity), Quantity);
			nameScope.RegisterName(nameof(EntryBinOrBarcode), EntryBinOrBarcode);
		}

		/// <summary>
		/// Resolves the key through the same markup extension the XAML uses, so text matches
		/// XAML-built pages; ProvideValue gets no service provider, so it must not need one.
		/// </summary>
		private static string Translate(string key)
		{
			return (string)new TranslateExtension { Text = key }.ProvideValue(null);
		}

		private static Style GetStyle(string key)
		{
			// Throws if the key is absent from application resources.
			return (Style)Application.Current.Resources[key];
		}
	}
}
