/*
 * Puts a number on the blacklist with the current time. OMController.Event refuses that number's
 * incoming calls only while the entry is under 30 minutes old.
 */
using GalmeTia.EntityModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class BaseHarassingPhoneController : Controller
    {
        private readonly GalmeTiaContext db;

        public BaseHarassingPhoneController(GalmeTiaContext db) => this.db = db;

        //加入黑名单，30分钟内来电被拒接
        [HttpPost]
        public IActionResult Save(string id)
        {
            // No existing entry is checked, so adding the same number again stores a new row and
            // restarts its 30-minute window.
            db.BaseHarassingPhone.Add(new BaseHarassingPhone { Phone = id, CreatedDate = DateTime.Now });
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "已加入黑名单" });
        }
    }
}
