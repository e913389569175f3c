using GalmeTia.EntityModel.ViewModel.FilterViewModel;

namespace GalmeTia.Models.JsonBeans.InfoBeans
{
    /// <summary>
    /// One page of a list, as the table script reads it: { total, rows }.
    /// </summary>
    public class PageInfo<T>
    {
        public int total { get; set; }
        public List<T> rows { get; set; }
    }

    public static class PageInfo
    {
        /// <summary>The filter's page of the query, and how many rows it has in all.</summary>
        public static PageInfo<T> Create<T>(IQueryable<T> query, PageFilter filter) => new PageInfo<T>
        {
            total = query.Count(),
            rows = query.Skip((filter.page - 1) * filter.rows).Take(filter.rows).ToList()
        };
    }
}
