namespace GalmeTia.Models.JsonBeans.InfoBeans
{
    /// <summary>
    /// A reply of rows as plain arrays: { success, list }.
    /// </summary>
    public class ListInfo
    {
        public bool success { get; set; }
        public List<string[]> list { get; set; }
    }
}
