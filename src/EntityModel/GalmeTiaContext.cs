using Microsoft.EntityFrameworkCore;

namespace GalmeTia.EntityModel
{
    public class GalmeTiaContext : DbContext
    {
        public GalmeTiaContext(DbContextOptions<GalmeTiaContext> options) : base(options) { }

        public DbSet<SysUser> SysUser { get; set; }
        public DbSet<SysDept> SysDept { get; set; }
        public DbSet<BaseCar> BaseCar { get; set; }
        public DbSet<DocPhoneRecord> DocPhoneRecord { get; set; }
        public DbSet<BaseHarassingPhone> BaseHarassingPhone { get; set; }
        public DbSet<DocPhoneRecordItem> DocPhoneRecordItem { get; set; }
        public DbSet<DocRecording> DocRecording { get; set; }

        /// <summary>Removes the row of that Id; false when there is none.</summary>
        public bool DeleteById<T>(int id) where T : class
        {
            var row = Set<T>().Find(id);
            if (row == null)
            {
                return false;
            }
            Set<T>().Remove(row);
            SaveChanges();
            return true;
        }

        /// <summary>The users of one Type: the stations, doctors, nurses or drivers to choose from.</summary>
        public List<SysUser> UsersOfType(string type) => SysUser.Where(u => u.Type == type).OrderBy(u => u.Id).ToList();
    }
}
