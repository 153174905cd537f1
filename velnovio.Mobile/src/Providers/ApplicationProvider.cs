/*
 * Resolves the platform IApplication service once, when it is constructed, and returns that same
 * instance on each call.
 */
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Providers.Interfaces;
using Xamarin.Forms;

namespace velnovio.Mobile.Providers
{
	public class ApplicationProvider : IApplicationProvider
	{
		private readonly IApplication _applicationService;

		public ApplicationProvider()
		{
			_applicationService = DependencyService.Get<IApplication>();
		}

		public IApplication GetApplicationService()
		{
			return _applicationService;
		}
	}
}
