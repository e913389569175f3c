/*
 * Edits the single unit settings record, which includes the switch address that OMController
 * reads. EditModel returns the first row, or a blank one when none exists, and Save upserts
 * whatever the form posts back.
 */
using GalmeTia.EntityModel;
using GalmeTia.EntityModel.ViewModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class SysDeptController : Controller
    {
        private readonly GalmeTiaContext db;

        public SysDeptController(GalmeTiaContext db) => this.db = db;

        //单位只有一条记录，没有时新建
        public IActionResult Edit()
        {
            ViewBag.modelUrl = "/SysDept/EditModel";
            return View();
        }

        public IActionResult EditModel() => Json(new EditViewModel(db.SysDept.FirstOrDefault() ?? new SysDept(), "SysDept"));

        [HttpPost]
        public IActionResult Save(SysDept model)
        {
            // If the posted Id is 0 a new row is inserted. Because every reader takes the first
            // row, only that first row is in effect.
            db.Update(model);
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "保存成功", Id = model.Id });
        }
    }
}
