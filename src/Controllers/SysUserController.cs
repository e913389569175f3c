/*
 * Maintains user accounts without sending stored passwords to the browser. Find projects each user
 * without the password. EditModel blanks the password before returning. Save puts the stored
 * password back when the form sends none, then upserts.
 */
using GalmeTia.EntityModel;
using GalmeTia.EntityModel.ViewModel;
using GalmeTia.EntityModel.ViewModel.FilterViewModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class SysUserController : Controller
    {
        private readonly GalmeTiaContext db;

        public SysUserController(GalmeTiaContext db) => this.db = db;

        public IActionResult List()
        {
            ViewBag.modelUrl = "/SysUser/ListModel";
            return View();
        }

        public IActionResult ListModel() => Json(new ListViewModel("SysUser"));

        /// <summary>
        /// The projection leaves Password out, so list rows never include it.
        /// </summary>
        public IActionResult Find(PageFilter filter) =>
            Json(PageInfo.Create(db.SysUser.OrderByDescending(u => u.Id)
                .Select(u => new SysUser { Id = u.Id, Code = u.Code, Name = u.Name, Sex = u.Sex, Type = u.Type, Phone = u.Phone }), filter));

        public IActionResult Edit(int? id)
        {
            ViewBag.modelUrl = "/SysUser/EditModel/" + id;
            return View();
        }

        /// <summary>The stored password stays on the server: the form sends a new one, or none to keep it.</summary>
        public IActionResult EditModel(int? id)
        {
            var user = db.SysUser.Find(id ?? 0) ?? new SysUser { Sex = "男", Type = "医生" };
            // The blanked password is only in the returned object; this action never calls
            // SaveChanges.
            user.Password = null;
            return Json(new EditViewModel(user, "SysUser"));
        }

        [HttpPost]
        public IActionResult Save(SysUser model)
        {
            if (string.IsNullOrEmpty(model.Password))
            {
                // The stored password is loaded by a separate projection, so no second tracked
                // instance conflicts with Update. A new user (Id 0) finds no row and keeps a null
                // password.
                model.Password = db.SysUser.Where(u => u.Id == model.Id).Select(u => u.Password).FirstOrDefault();
            }
            db.Update(model);
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "保存成功", Id = model.Id });
        }

        [HttpPost]
        public IActionResult Delete(int id)
        {
            var deleted = db.DeleteById<SysUser>(id);
            // This reply uses ResultInfo.message, while the other controllers' Delete actions
            // reply through MsgInfo.msg.
            return Json(new ResultInfo { success = deleted, message = ResultInfo.DeleteText(deleted) });
        }
    }
}
