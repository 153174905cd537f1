// Stand-in for Xamarin.CommunityToolkit's XAML namespace mapping (xmlns:xct).
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]
