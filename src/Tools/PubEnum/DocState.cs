namespace GalmeTia.Tools.PubEnum
{
    /// <summary>
    /// The values of DocPhoneRecord.State; the list's 未受理 finds any State but Accepted.
    /// </summary>
    public static class DocState
    {
        public const string Accepted = "受理";
        public const string NotAccepted = "未受理";
    }
}
