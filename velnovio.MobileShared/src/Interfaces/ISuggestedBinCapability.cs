/*
 * View-model contract for suggested bins: a command bound to choosing a suggestion, and a method
 * that sets the chosen bin from its string value.
 */
namespace velnovio.MobileShared.Interfaces
{
    using System.Windows.Input;

    using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
    using velnovio.MobileShared.Models.Common;

    /// <summary>
    /// Represents an interface for suggested bin capability.
    /// </summary>
    public interface ISuggestedBinCapability
    {
        ICommand SuggestedBinSelectedCommand { get; }

        void SetSelectedBin(string selectedBin);
    }
}
