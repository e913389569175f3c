namespace GalmeTia.Tools.PubEnum
{
    /// <summary>
    /// The values of BaseCar.Status.
    /// </summary>
    public static class CarStatus
    {
        public const string Standby = "待命";
        public const string OnTask = "任务中";
    }
}
