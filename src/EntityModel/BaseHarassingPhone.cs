namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 恶意电话: a number put on the blacklist, and when.
    /// </summary>
    public class BaseHarassingPhone
    {
        public int Id { get; set; }
        public string Phone { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
