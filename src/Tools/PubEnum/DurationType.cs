namespace GalmeTia.Tools.PubEnum
{
    /// <summary>
    /// The values of DocRecording.DurationType.
    /// </summary>
    public static class DurationType
    {
        public const string Answered = "接通";
        public const string Missed = "未接通";
    }
}
