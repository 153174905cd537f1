/*
 * Collects comments and a special-case flag for the current return lines, writes them onto each
 * line on continue, then opens the item quality step.
 */
using System.Threading.Tasks;

using FreshMvvm;

using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Features.Return
{
   public class ReturnCommentsViewModel : ProcessViewModelBase<ReturnProcessModel>
      {
         public ReturnCommentsViewModel (ICoreMobileServicesFactory coreFactory) : base (coreFactory)
         {
         }

         /// <summary>
         /// Completes at once with a null result, so this page adds no validation of its own before
         /// continuing.
         /// </summary>
         protected override Task<ValidationResult> OnContinueValidate () =>
              Task.FromResult<ValidationResult> (null);

         public override Task OnContinue ()
         {
            //Client might be trying to return more than 1 line at a time so we apply the comments to all lines
            foreach (var line in ProcessModel.CurrentLines)
            {
               line.CustomerComment = CustomerComment;
               line.UserComment = UserComment;
               line.IsSpecialCase = IsSpecialCase;
            }

            // The same process model is handed on, so the next step sees the lines just updated.
            return CoreMethods.PushPageModel<ReturnItemQualityViewModel>(ProcessModel);
         }

         public string   CustomerComment { get; set; }
         public string   UserComment {get; set; }
         public bool     IsSpecialCase { get; set; }

         /// <summary>
         /// Only the first line's reason is checked; a null line list or null first line also shows
         /// the reason.
         /// </summary>
         public bool ShouldDisplayReason => ProcessModel.CurrentLines?[0]?.Reason.IsDefault != true;
      }
}
