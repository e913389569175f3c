/*
 * Holds one call intake record. DocNo is the timestamp number given on creation, and each
 * attendance item's DocNo extends it. State is compared with DocState.Accepted when filtering.
 * Station and crew are stored as both ids and names. CarId lets Save mark that car as on a task
 * and lets the car lookup find a car's newest call. ComePhoneTime drives date filtering, ordering
 * and recording lookup.
 */
namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 受理: one call, what the dispatcher took down and the car sent to it.
    /// </summary>
    public class DocPhoneRecord
    {
        public int Id { get; set; }
        public string DocNo { get; set; }
        public string State { get; set; }
        public string EventSrc { get; set; }
        public string EventType { get; set; }
        public string EventState { get; set; }
        public string HelpType { get; set; }
        /// <summary>
        /// DownRecording matches this caller number against the "_{number}.wav" ending of recording
        /// file names.
        /// </summary>
        public string Phone { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string PhoneJudgment { get; set; }
        public string ChooseHospital { get; set; }
        public string Requirement { get; set; }
        public string Condition { get; set; }
        public bool Stretcher { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Age { get; set; }
        public string Identity { get; set; }
        public string Relationship { get; set; }
        public string LinkMan { get; set; }
        public string LiinkPhone { get; set; }
        public string Qty { get; set; }
        public DateTime ComePhoneTime { get; set; }
        public string Doctors1Name { get; set; }
        public int? Doctors1Id { get; set; }
        public string NurseName { get; set; }
        public int? NurseId { get; set; }
        public string CarDriver { get; set; }
        public int? CarDriverId { get; set; }
        public string Remark { get; set; }
        public int? StationId { get; set; }
        public string StationName { get; set; }
        public int? CarId { get; set; }
        public string CarCode { get; set; }
        public string CarType { get; set; }
        public string CarNO { get; set; }
        /// <summary>
        /// Set only when the record is first inserted.
        /// </summary>
        public DateTime CreatedDate { get; set; }
    }
}
