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

        /// <summary>What a delete replies.</summary>
        public static string DeleteText(bool deleted) => deleted ? "删除成功" : "记录不存在";
    }
}
