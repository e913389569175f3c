namespace GalmeTia.EntityModel.ViewModel.FilterViewModel
{
    /// <summary>
    /// 出勤记录 filters: the days of the call, Name (any of the call's crew), the item's Address,
    /// IncomedePartment, HospitalNumber, Cost and BR (the patient's name); DocId: one call's items.
    /// </summary>
    public class DocPhoneRecordItemFilter : PageFilter
    {
        public int? DocId { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string IncomedePartment { get; set; }
        public string HospitalNumber { get; set; }
        public string Cost { get; set; }
        public string BR { get; set; }
    }
}
