namespace GalmeTia.EntityModel.ViewModel.FilterViewModel
{
    /// <summary>
    /// 受理事件 filters: the days of ComePhoneTime, 联系人, 联系电话, any of the three addresses,
    /// and 是否受理 (受理, or 未受理 for any other State).
    /// </summary>
    public class DocPhoneRecordFilter : PageFilter
    {
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string LinkMan { get; set; }
        public string LiinkPhone { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
    }
}
