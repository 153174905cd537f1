/*
 * Holds query parameter names for searches, filters and a method selector; their values are
 * camel-cased unlike most constant names.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class CustomApiParameters
    {
        public const string SearchData = "searchData";
        public const string SearchType = "searchType";
        public const string Filters = "filters";
        public const string Filter = "filter";
        public const string GetMethodSelector = "GetMethodSelectorEnum";
    }
}
