namespace GalmeTia.Models.JsonBeans.Enums
{
    /// <summary>
    /// The number that DocPhoneRecord's views read as ViewBag.Type.
    /// </summary>
    public enum UserTypeCode
    {
        Other = 0,
        Dispatcher = 1,
        Station = 2
    }
}
