namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 通话记录: a call that the phone switch reported when it ended. CPN is the caller's number;
    /// DurationType 接通 or 未接通.
    /// </summary>
    public class DocRecording
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CPN { get; set; }
        public string DurationType { get; set; }
    }
}
