namespace velnovio.Infrastructure.Common.Standard.Dtos.Paging
{
    /// <summary>
    /// Paging and ordering of a search.
    /// </summary>
    public class SearchBaseDto
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
        public string OrderBy { get; set; }
        public bool OrderByDescending { get; set; }
    }
}
