using System.ComponentModel.DataAnnotations.Schema;

namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 出勤记录 of a call: the doctor part (patient, disease, address) and the nurse part
    /// (outcome, hospital, cost). DocNo is the call's DocNo and "-" and its number.
    /// </summary>
    public class DocPhoneRecordItem
    {
        public int Id { get; set; }
        public int DocPhoneRecordId { get; set; }
        public string DocNo { get; set; }
        public string Name { get; set; }
        public string Gender { get; set; }
        public string Phone { get; set; }
        public string Age { get; set; }
        public string Disease { get; set; }
        public string Address { get; set; }
        public string PatientOutcome { get; set; }
        public string IncomePark { get; set; }
        public string IncomedePartment { get; set; }
        public string HospitalNumber { get; set; }
        public string Cost { get; set; }
        /// <summary>When the doctor part was saved.</summary>
        public DateTime? CreatedDate { get; set; }
        /// <summary>When the nurse part was saved.</summary>
        public DateTime? ModifiedDate { get; set; }

        //列表显示的受理信息
        [NotMapped] public DateTime? PCreatedDate { get; set; }
        [NotMapped] public string CarDriver { get; set; }
        [NotMapped] public string Doctors1Name { get; set; }
        [NotMapped] public string NurseName { get; set; }
    }
}
