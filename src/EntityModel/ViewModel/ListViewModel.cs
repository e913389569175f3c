namespace GalmeTia.EntityModel.ViewModel
{
    /// <summary>
    /// What a list page's modelUrl replies: where to find, edit and delete its rows.
    /// </summary>
    public class ListViewModel
    {
        public ListViewModel(string controller, string findQuery = "")
        {
            FindUrl = "/" + controller + "/Find" + findQuery;
            EditUrl = "/" + controller + "/Edit";
            DeleteUrl = "/" + controller + "/Delete";
        }

        public string FindUrl { get; set; }
        public string EditUrl { get; set; }
        public string DeleteUrl { get; set; }
    }
}
