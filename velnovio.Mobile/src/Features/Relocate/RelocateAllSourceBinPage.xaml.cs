/*
 * Declares a process model that holds a source bin DTO, and a page that loads its XAML and then
 * makes the SourceBin control take focus by default.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core.Mvvm;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateAllProcessModel
    {
        public BinDto SourceBinDto { get; set; }
    }
    
    public partial class RelocateAllSourceBinPage : ActivityPage
    {
        public RelocateAllSourceBinPage()
        {
            InitializeComponent();

            DefaultFocusedControlName = nameof(SourceBin);
        }
    }
}
