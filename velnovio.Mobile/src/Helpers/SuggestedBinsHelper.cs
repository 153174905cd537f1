/*
 * Handles a tap on a suggested bin in a list. The tap argument is cast to ItemTappedEventArgs and
 * its Item to BinModel. After the user confirms the bin warning, the bin name is passed to the
 * capability and the continue command is run. BinSelected reports whether the latest tap ended in
 * a confirmed selection.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Helpers
{
	public class SuggestedBinsHelper
	{
		private readonly ISuggestedBinCapability _suggestedBinCapability;
		private readonly IVelnovioCommand _continueCommand;
		private readonly ICoreMobileServices _core;
		private bool _binSelected;

		public SuggestedBinsHelper(
			ISuggestedBinCapability suggestedBinCapability,
			ICoreMobileServices core,
			IVelnovioCommand continueCommand)
		{
			_suggestedBinCapability = suggestedBinCapability;
			_continueCommand = continueCommand;
			_core = core;
		}

		/// <summary>
		/// Every read of this property builds a new command instance.
		/// </summary>
		public ICommand SuggestedBinSelectedCommand => new VelnovioTaskCommand(arg => SuggestedBinSelected(arg));

		private async Task SuggestedBinSelected(object arg)
		{
			// The flag is reset first, so a cancelled or invalid tap leaves BinSelected false even
			// after an earlier confirmed tap.
			_binSelected = false;

			BinModel bin;
			try
			{
				// Any argument that is not a tapped BinModel makes the cast throw, and the handler
				// then returns without prompting.
				bin = (BinModel) ((ItemTappedEventArgs) arg).Item;
			}
			catch
			{
				return;
			}

			if (await _core.Alerts.ContinueCancel(string.Empty,
				string.Format(VelnovioMobileResource.SuggestedBin_WarrningMessage, bin.Name),
				true))
			{
				_binSelected = true;

				// The selected bin is set before the continue command runs, so the command can
				// read it.
				_suggestedBinCapability.SetSelectedBin(bin.Name);
				_continueCommand.Execute(null);
			}
		}

		public bool BinSelected => _binSelected;
	}
}
