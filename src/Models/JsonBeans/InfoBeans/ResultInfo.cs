namespace GalmeTia.Models.JsonBeans.InfoBeans
{
    /// <summary>
    /// The reply of a save or a delete: { success, message, Id }.
    /// </summary>
    public class ResultInfo
    {
        public bool success { get; set; }
        public string message { get; set; }
        public int? Id { get; set; }
    }
}
