namespace GalmeTia.EntityModel.ViewModel
{
    /// <summary>
    /// What an edit page's modelUrl replies: the record and where to save it.
    /// </summary>
    public class EditViewModel
    {
        public EditViewModel(object model, string controller)
        {
            this.model = model;
            SaveUrl = "/" + controller + "/Save";
        }

        public object model { get; set; }
        public string SaveUrl { get; set; }
    }
}
