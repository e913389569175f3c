/*
 * Signs users in with a cookie and shows the frame page. The Login post looks up a user whose
 * phone and password both match, builds a claims identity from that row, and signs it in under the
 * cookie scheme. Logout removes it.
 */
using System.Security.Claims;
using GalmeTia.EntityModel;
using GalmeTia.Tools;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class HomeController : Controller
    {
        private readonly GalmeTiaContext db;

        public HomeController(GalmeTiaContext db) => this.db = db;

        //框架页：菜单和选项卡
        public IActionResult Index()
        {
            ViewBag.UserName = User.UserName();
            return View();
        }

        [AllowAnonymous]
        [HttpGet]
        public IActionResult Login() => View();

        [AllowAnonymous]
        [HttpPost]
        public async Task<IActionResult> Login(string Phone, string Password)
        {
            // The query requires both fields to match the stored values exactly.
            var user = db.SysUser.FirstOrDefault(u => u.Phone == Phone && u.Password == Password);
            // An empty phone is rejected even if a row with an empty phone and a matching password
            // exists.
            if (user == null || string.IsNullOrEmpty(Phone))
            {
                ViewBag.Message = "账号或密码错误";
                return View();
            }
            // Name is the name claim type and Type is the role claim type, so Identity.Name reads
            // the user's name and IsInRole checks their type. A null name or type is stored as ""
            // because a Claim value cannot be null.
            var identity = new ClaimsIdentity(new[]
            {
                new Claim("Id", user.Id.ToString()),
                new Claim("Name", user.Name ?? ""),
                new Claim("Type", user.Type ?? "")
            }, CookieAuthenticationDefaults.AuthenticationScheme, "Name", "Type");
            // No scheme is given, so the app's default sign-in scheme issues the cookie.
            await HttpContext.SignInAsync(new ClaimsPrincipal(identity));
            return Redirect("/Home/Index");
        }

        [AllowAnonymous]
        public async Task<IActionResult> Logout()
        {
            await HttpContext.SignOutAsync();
            return Redirect("/Home/Login");
        }
    }
}
