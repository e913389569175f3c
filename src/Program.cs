using GalmeTia.EntityModel;
using GalmeTia.Tools;
using GalmeTia.Tools.PubEnum;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.WebEncoders;
using System.Text.Encodings.Web;
using System.Text.Unicode;

namespace GalmeTia
{
    /// <summary>
    /// Starts the site: MVC with the views, cookie sign-in, the SQLite data and the static files.
    /// Every page needs a signed-in user but those marked AllowAnonymous.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            // Every action needs a signed-in user unless it carries AllowAnonymous.
            builder.Services.AddControllersWithViews(o => o.Filters.Add(new AuthorizeFilter()))
                .AddJsonOptions(o => o.JsonSerializerOptions.PropertyNamingPolicy = null);
            // Allowing all Unicode ranges lets views write Chinese text as-is instead of as
            // character references.
            builder.Services.Configure<WebEncoderOptions>(o => o.TextEncoderSettings = new TextEncoderSettings(UnicodeRanges.All));
            builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddCookie(o => o.LoginPath = "/Home/Login");
            //录音和打印目录相对于站点目录
            foreach (var folder in new[] { "RecordingPath", "PrintPath" })
            {
                // Relative settings become paths under the content root, and absolute ones are
                // kept as they are. A missing setting makes Path.Combine throw at startup.
                builder.Configuration[folder] = Path.Combine(builder.Environment.ContentRootPath, builder.Configuration[folder]);
            }
            builder.Services.AddHttpClient<OmClient>();
            builder.Services.AddDbContext<GalmeTiaContext>(o => o.UseSqlite(builder.Configuration.GetConnectionString("GalmeTia")));

            var app = builder.Build();
            using (var scope = app.Services.CreateScope())
            {
                var db = scope.ServiceProvider.GetRequiredService<GalmeTiaContext>();
                // EnsureCreated builds the schema only when the database does not exist yet; it
                // does not change existing tables.
                db.Database.EnsureCreated();
                //没有管理员时按配置建一个
                if (!db.SysUser.Any(u => u.Type == UserType.Admin))
                {
                    var admin = app.Configuration.GetSection("Admin");
                    db.SysUser.Add(new SysUser { Code = "admin", Name = "管理员", Sex = "男", Type = UserType.Admin, Phone = admin["Phone"], Password = admin["Password"] });
                    db.SaveChanges();
                }
            }

            // Static files come before authentication, so they are served without sign-in.
            app.UseStaticFiles();
            // Files under node_modules are served at /lib.
            app.UseStaticFiles(new StaticFileOptions
            {
                FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
                RequestPath = "/lib"
            });
            app.UseRouting();
            // Authentication must run before authorization so that the cookie's user is known when
            // AuthorizeFilter checks it.
            app.UseAuthentication();
            app.UseAuthorization();
            app.MapControllerRoute("default", "{controller=Home}/{action=Index}/{id?}");
            app.Run();
        }
    }
}
