/*
 * Contract for process models that expose a settable barcode for item searches.
 */
namespace velnovio.Mobile.Features.Common.Search
{
    public interface ISearchableItemProcessModel
    {
        string Barcode { get; set; }
    }
}
