/*
 * Lists the call log rows that OMController.Event writes when each call ends. Find applies
 * optional date, number and answered/missed filters and pages the results, newest first.
 */
using GalmeTia.EntityModel;
using GalmeTia.EntityModel.ViewModel;
using GalmeTia.EntityModel.ViewModel.FilterViewModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class DocRecordingController : Controller
    {
        private readonly GalmeTiaContext db;

        public DocRecordingController(GalmeTiaContext db) => this.db = db;

        public IActionResult List()
        {
            ViewBag.modelUrl = "/DocRecording/ListModel";
            return View();
        }

        public IActionResult ListModel() => Json(new ListViewModel("DocRecording"));

        public IActionResult Find(DocRecordingFilter filter)
        {
            var query = db.DocRecording.AsQueryable();
            if (filter.date1 != null)
            {
                // date1 and date2 are compared exactly and both ends are inclusive, without
                // rounding to whole days. A date2 at midnight therefore leaves out the rest of
                // that day.
                query = query.Where(r => r.CreatedDate >= filter.date1);
            }
            if (filter.date2 != null)
            {
                query = query.Where(r => r.CreatedDate <= filter.date2);
            }
            if (!string.IsNullOrEmpty(filter.phone))
            {
                // The number matches by substring, while type must equal the stored DurationType
                // exactly.
                query = query.Where(r => r.CPN.Contains(filter.phone));
            }
            if (!string.IsNullOrEmpty(filter.type))
            {
                query = query.Where(r => r.DurationType == filter.type);
            }
            return Json(PageInfo.Create(query.OrderByDescending(r => r.CreatedDate), filter));
        }
    }
}
