using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Paging
{
    /// <summary>
    /// One page of a search and the total count of matches.
    /// </summary>
    public class KendoPagedResult<T>
    {
        public IList<T> Data { get; set; }
        public int Total { get; set; }
    }
}
