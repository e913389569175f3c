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

        public IActionResult Find(PageFilter filter) =>
            Json(PageInfo.Create(db.SysUser.OrderByDescending(u => u.Id), filter));

        public IActionResult Edit(int? id)
        {
            ViewBag.modelUrl = "/SysUser/EditModel/" + id;
            return View();
        }

        public IActionResult EditModel(int? id) =>
            Json(new EditViewModel(db.SysUser.Find(id ?? 0) ?? new SysUser { Sex = "男", Type = "医生" }, "SysUser"));

        [HttpPost]
        public IActionResult Save(SysUser model)
        {
            db.Update(model);
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "保存成功", Id = model.Id });
        }

        [HttpPost]
        public IActionResult Delete(int id)
        {
            var deleted = db.DeleteById<SysUser>(id);
            return Json(new ResultInfo { success = deleted, message = ResultInfo.DeleteText(deleted) });
        }
    }
}
