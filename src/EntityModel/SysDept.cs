namespace GalmeTia.EntityModel
{
    /// <summary>
    /// 单位, the one unit record. OMIP is the address of the unit's OM phone switch.
    /// </summary>
    public class SysDept
    {
        public int Id { get; set; }
        public string CName { get; set; }
        public string LinkMan { get; set; }
        public string LinkManPhone { get; set; }
        public string Address { get; set; }
        public string GPS { get; set; }
        public string OMIP { get; set; }
        public string Remark { get; set; }
    }
}
