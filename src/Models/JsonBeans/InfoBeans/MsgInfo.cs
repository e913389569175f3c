namespace GalmeTia.Models.JsonBeans.InfoBeans
{
    /// <summary>
    /// A reply that the pages read as { success, msg }: a text, a record or a list.
    /// </summary>
    public class MsgInfo
    {
        public bool success { get; set; }
        public object msg { get; set; }
    }
}
