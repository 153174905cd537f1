/*
 * Page where the user types a bin name for the bin info flow; it only sets the title.
 */
using velnovio.Mobile.Features.Common.Base;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.BinInfo {
    public class BinInfoEnterBinPage : SimpleEnterBinPageBase {
        public BinInfoEnterBinPage() {
            this.Title = VelnovioMobileResource.BinInfo_Title;
        }
    }
}
