namespace GalmeTia.EntityModel.ViewModel.FilterViewModel
{
    /// <summary>
    /// The page (from 1) and the rows a page that the table script posts.
    /// </summary>
    public class PageFilter
    {
        public int page { get; set; } = 1;
        public int rows { get; set; } = 10;
    }
}
