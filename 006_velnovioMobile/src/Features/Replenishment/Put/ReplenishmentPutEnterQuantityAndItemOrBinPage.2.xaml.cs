using velnovio.MobileShared.Interfaces;
using GARVEVEX.Foundation.Camera.Scanner.XamarinForms.Models;
using Velnovio.Common.Standard.Keys;
using velnovio.Infrastructure.Common.Standard.Interfaces.Camera;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core.Camera;
using velnovio.Mobile.Core.DeviceStorage;
using velnovio.Mobile.Core.Keyboard;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.DocumentTrackingOrFieldValues;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Features.Workflows.Models;
using velnovio.Mobile.Models;
using Microsoft.AppCenter.Crashes;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Replenishment.Put
{
	public partial class ReplenishmentPutEnterQuantityAndItemOrBinPage : ActivityPage
    {
	}
}
