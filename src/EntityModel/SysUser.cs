namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 人员. Phone is the login account; Type is one of the names in PubEnum.UserType.
    /// </summary>
    public class SysUser
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Type { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
    }
}
