/*
 * Manages the attendance records (items) filed under a call. ListShow and Edit pass string ids
 * that carry the call id, and EditModel decodes them to start a numbered new item. Find joins each
 * item to its call, so date and crew filters work on call fields, then copies those fields into
 * the item's unmapped properties for display. Save stamps CreatedDate on insert and ModifiedDate
 * on update.
 */
using GalmeTia.EntityModel;
using GalmeTia.EntityModel.ViewModel;
using GalmeTia.EntityModel.ViewModel.FilterViewModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using GalmeTia.Tools;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class DocPhoneRecordItemController : Controller
    {
        private readonly GalmeTiaContext db;

        public DocPhoneRecordItemController(GalmeTiaContext db) => this.db = db;

        public IActionResult List()
        {
            ViewBag.modelUrl = "/DocPhoneRecordItem/ListModel";
            ViewBag.IsAdmin = User.AdminFlag();
            return View();
        }

        //一次受理的出勤记录，id 为 {受理Id}@{呼救号}
        public IActionResult ListShow(string id)
        {
            // Only the call id before '@' is passed on. ListModel turns it into "?DocId=", which
            // Find receives as filter.DocId.
            ViewBag.modelUrl = "/DocPhoneRecordItem/ListModel/" + id.Split('@')[0];
            // Admins are sent as type "1"; everyone else gets their own user type.
            ViewBag.Type = User.IsAdmin() ? "1" : User.UserType();
            // The "add" prefix sends the view's new-record link into EditModel's creation branch
            // with the full id.
            ViewBag.Id = "add" + id;
            return View();
        }

        public IActionResult ListModel(int? id) => Json(new ListViewModel("DocPhoneRecordItem", id == null ? "" : "?DocId=" + id));

        public IActionResult Find(DocPhoneRecordItemFilter filter)
        {
            // This is an inner join, so an item whose call row is missing never appears.
            var query = from item in db.DocPhoneRecordItem
                        join doc in db.DocPhoneRecord on item.DocPhoneRecordId equals doc.Id
                        select new { item, doc };
            if (filter.DocId != null)
            {
                query = query.Where(x => x.item.DocPhoneRecordId == filter.DocId);
            }
            if (filter.FromDate != null)
            {
                query = query.Where(x => x.doc.ComePhoneTime >= filter.FromDate.Value.Date);
            }
            if (filter.ToDate != null)
            {
                var end = filter.ToDate.Value.Date.AddDays(1);
                query = query.Where(x => x.doc.ComePhoneTime < end);
            }
            if (!string.IsNullOrEmpty(filter.Name))
            {
                // Name is matched against the crew on the call (driver, doctor, nurse), not
                // against the item.
                query = query.Where(x => x.doc.CarDriver.Contains(filter.Name) || x.doc.Doctors1Name.Contains(filter.Name) || x.doc.NurseName.Contains(filter.Name));
            }
            if (!string.IsNullOrEmpty(filter.Address))
            {
                query = query.Where(x => x.item.Address.Contains(filter.Address));
            }
            if (!string.IsNullOrEmpty(filter.IncomedePartment))
            {
                query = query.Where(x => x.item.IncomedePartment.Contains(filter.IncomedePartment));
            }
            if (!string.IsNullOrEmpty(filter.HospitalNumber))
            {
                query = query.Where(x => x.item.HospitalNumber.Contains(filter.HospitalNumber));
            }
            if (!string.IsNullOrEmpty(filter.Cost))
            {
                query = query.Where(x => x.item.Cost.Contains(filter.Cost));
            }
            if (!string.IsNullOrEmpty(filter.BR))
            {
                // BR filters by the patient name on the item.
                query = query.Where(x => x.item.Name.Contains(filter.BR));
            }
            // Newest call first, then newest item within each call, so every page has a fixed
            // order.
            var page = PageInfo.Create(query.OrderByDescending(x => x.doc.ComePhoneTime).ThenByDescending(x => x.item.Id), filter);
            return Json(new PageInfo<DocPhoneRecordItem>
            {
                total = page.total,
                rows = page.rows.Select(x =>
                {
                    // These unmapped properties are filled after the page has loaded, so the list
                    // shows call time and crew without a second query.
                    x.item.PCreatedDate = x.doc.ComePhoneTime;
                    x.item.CarDriver = x.doc.CarDriver;
                    x.item.Doctors1Name = x.doc.Doctors1Name;
                    x.item.NurseName = x.doc.NurseName;
                    return x.item;
                }).ToList()
            });
        }

        //id 为记录 Id，或 add{受理Id}@{呼救号} 新建
        public IActionResult Edit(string id)
        {
            ViewBag.modelUrl = "/DocPhoneRecordItem/EditModel/" + id;
            ViewBag.UserType = User.UserType();
            return View();
        }

        //新记录的呼救号分号为受理的呼救号-序号
        public IActionResult EditModel(string id)
        {
            if (!id.StartsWith("add"))
            {
                // An id without the prefix must be a plain integer, otherwise int.Parse throws.
                return Json(new EditViewModel(db.DocPhoneRecordItem.Find(int.Parse(id)), "DocPhoneRecordItem"));
            }
            // "add" is stripped and the call id before '@' is used. Example: "add12@X" gives call
            // 12.
            var doc = db.DocPhoneRecord.Find(int.Parse(id.Substring(3).Split('@')[0]));
            // The new item's number is the call's current item count plus one. With two items
            // saved, the new DocNo is the call's DocNo followed by "-3".
            var number = db.DocPhoneRecordItem.Count(i => i.DocPhoneRecordId == doc.Id) + 1;
            // Nothing is stored yet: the item has Id 0 until Save inserts it.
            return Json(new EditViewModel(new DocPhoneRecordItem { DocPhoneRecordId = doc.Id, DocNo = doc.DocNo + "-" + number, Gender = "男" }, "DocPhoneRecordItem"));
        }

        //医生保存新记录，护士补填已有记录
        [HttpPost]
        public IActionResult Save(DocPhoneRecordItem model)
        {
            if (model.Id == 0)
            {
                model.CreatedDate = DateTime.Now;
            }
            else
            {
                model.ModifiedDate = DateTime.Now;
            }
            db.Update(model);
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "保存成功", Id = model.Id });
        }

        //出勤记录页读 msg，ListShow 读 message
        [HttpPost]
        public IActionResult Delete(int id)
        {
            var deleted = db.DeleteById<DocPhoneRecordItem>(id);
            return Json(new { success = deleted, msg = ResultInfo.DeleteText(deleted), message = ResultInfo.DeleteText(deleted) });
        }
    }
}
