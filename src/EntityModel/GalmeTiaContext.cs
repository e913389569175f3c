using Microsoft.EntityFrameworkCore;

namespace GalmeTia.EntityModel
{
    public class GalmeTiaContext : DbContext
    {
        public GalmeTiaContext(DbContextOptions<GalmeTiaContext> options) : base(options) { }

        public DbSet<SysUser> SysUser { get; set; }
        public DbSet<SysDept> SysDept { get; set; }
    }
}
