namespace GalmeTia.EntityModel.ViewModel.FilterViewModel
{
    /// <summary>
    /// 通话记录 filters: the time from date1 to date2, the phone number and the type (接通 / 未接通).
    /// </summary>
    public class DocRecordingFilter : PageFilter
    {
        public DateTime? date1 { get; set; }
        public DateTime? date2 { get; set; }
        public string phone { get; set; }
        public string type { get; set; }
    }
}
