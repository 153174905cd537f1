using velnovio.MobileShared.Interfaces;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Models;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Replenishment.Put
{
	public partial class ReplenishmentPutEnterQuantityAndItemOrBinPage : ActivityPage
    {
	}
}
