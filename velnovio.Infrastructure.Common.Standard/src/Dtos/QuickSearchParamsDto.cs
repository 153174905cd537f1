/*
 * Carries the free text entered for a quick search.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos
{
    public class QuickSearchParamsDto
    {
        public string SearchText { get; set; }
    }
}
