namespace GalmeTia.Tools.PubEnum
{
    /// <summary>
    /// The names stored in SysUser.Type.
    /// </summary>
    public static class UserType
    {
        /// <summary>
        /// These must match SysUser.Type exactly, because UserHelper compares with plain string
        /// equality.
        /// </summary>
        public const string Admin = "管理员";
        public const string Doctor = "医生";
        public const string Nurse = "护士";
        public const string Driver = "司机";
        public const string Dispatcher = "调拨员";
        public const string Station = "急救站账号";
    }
}
