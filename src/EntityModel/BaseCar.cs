namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 车辆. Type is its 线路; Status 待命 or 任务中; the station and crew are users, kept by id
    /// with their names.
    /// </summary>
    public class BaseCar
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public int? StationId { get; set; }
        public string Station { get; set; }
        public string LicensePlate { get; set; }
        public int? DoctorsId { get; set; }
        public string DoctorsName { get; set; }
        public int? NurseId { get; set; }
        public string NurseName { get; set; }
        public int? DriverId { get; set; }
        public string DriverName { get; set; }
    }
}
