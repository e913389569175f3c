/*
 * Handles call intake records and the recordings stored on disk. Find adds each optional filter to
 * one query and pages the results, newest call first. Save fills in default state and creation
 * time, and in the same SaveChanges marks the chosen car OnTask. The recording actions read a
 * folder tree under RecordingPath with one folder per day. RecordingTime parses the time from the
 * start of each file name, and both VoiceFind and DownRecording depend on it.
 */
using System.Globalization;
using GalmeTia.EntityModel;
using GalmeTia.EntityModel.DtoModel;
using GalmeTia.EntityModel.ViewModel;
using GalmeTia.EntityModel.ViewModel.FilterViewModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using GalmeTia.Tools;
using GalmeTia.Tools.PubEnum;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    public class DocPhoneRecordController : Controller
    {
        private readonly GalmeTiaContext db;
        private readonly string recordingPath;

        public DocPhoneRecordController(GalmeTiaContext db, IConfiguration configuration)
        {
            this.db = db;
            // This is the root folder for every recording path built in this controller.
            recordingPath = configuration["RecordingPath"];
        }

        public IActionResult List()
        {
            ViewBag.modelUrl = "/DocPhoneRecord/ListModel";
            ViewBag.IsAdmin = User.IsAdmin();
            ViewBag.Type = User.TypeCode();
            return View();
        }

        public IActionResult ListModel() => Json(new ListViewModel("DocPhoneRecord"));

        public IActionResult Find(DocPhoneRecordFilter filter)
        {
            var query = db.DocPhoneRecord.AsQueryable();
            if (filter.FromDate != null)
            {
                // FromDate is cut to midnight, so the whole start day is included.
                query = query.Where(d => d.ComePhoneTime >= filter.FromDate.Value.Date);
            }
            if (filter.ToDate != null)
            {
                // The end is the midnight after ToDate and is exclusive. A ToDate at any time of
                // day therefore admits calls up to the end of that day. It is computed outside the
                // lambda so the query receives a plain value.
                var end = filter.ToDate.Value.Date.AddDays(1);
                query = query.Where(d => d.ComePhoneTime < end);
            }
            if (!string.IsNullOrEmpty(filter.LinkMan))
            {
                query = query.Where(d => d.LinkMan.Contains(filter.LinkMan));
            }
            if (!string.IsNullOrEmpty(filter.LiinkPhone))
            {
                query = query.Where(d => d.LiinkPhone.Contains(filter.LiinkPhone));
            }
            if (!string.IsNullOrEmpty(filter.Address))
            {
                // A match in any of the three addresses (scene, pickup, destination) is enough.
                query = query.Where(d => d.Address1.Contains(filter.Address) || d.Address2.Contains(filter.Address) || d.Address3.Contains(filter.Address));
            }
            // Any other State value, including null, adds no filter. NotAccepted means every state
            // except Accepted, so records whose State is null also appear.
            if (filter.State == DocState.Accepted)
            {
                query = query.Where(d => d.State == DocState.Accepted);
            }
            else if (filter.State == DocState.NotAccepted)
            {
                query = query.Where(d => d.State != DocState.Accepted);
            }
            return Json(PageInfo.Create(query.OrderByDescending(d => d.ComePhoneTime), filter));
        }

        public IActionResult Edit(int? id)
        {
            ViewBag.modelUrl = "/DocPhoneRecord/EditModel/" + id;
            ViewBag.Id = id;
            ViewBag.IsAdmin = User.IsAdmin();
            ViewBag.Type = User.TypeCode();
            ViewBag.UserId = User.UserId();
            ViewBag.StationList = db.UsersOfType(UserType.Station);
            return View();
        }

        //新受理：呼救号按时间生成，来电时间为现在，下拉框取第一项
        public IActionResult EditModel(int? id) => Json(new EditViewModel(db.DocPhoneRecord.Find(id ?? 0) ?? new DocPhoneRecord
        {
            DocNo = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
            ComePhoneTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
            EventSrc = "呼救",
            EventType = "救治",
            EventState = "受理",
            HelpType = "类型一",
            ChooseHospital = "无需求",
            Condition = "重",
            Sex = "不详",
            Age = "不详",
            Identity = "中国",
            Relationship = "本人"
        }, "DocPhoneRecord"));

        //派了车的受理，车辆转为任务中
        [HttpPost]
        public IActionResult Save(DocPhoneRecord model)
        {
            // A record saved without a state counts as Accepted, which matters for the State
            // filter in Find.
            if (string.IsNullOrEmpty(model.State))
            {
                model.State = DocState.Accepted;
            }
            // CreatedDate is set only on insert. On update the value bound from the form is
            // stored, because Update writes every column.
            if (model.Id == 0)
            {
                model.CreatedDate = DateTime.Now;
            }
            // Find tracks the car, so its status change is saved by the same SaveChanges as the
            // record. A missing or null CarId leaves every car untouched. Cars are never set back
            // to Standby here.
            var car = db.BaseCar.Find(model.CarId ?? 0);
            if (car != null)
            {
                car.Status = CarStatus.OnTask;
            }
            db.Update(model);
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "保存成功", Id = model.Id });
        }

        [HttpPost]
        public IActionResult Delete(int id)
        {
            var deleted = db.DeleteById<DocPhoneRecord>(id);
            return Json(new MsgInfo { success = deleted, msg = ResultInfo.DeleteText(deleted) });
        }

        public IActionResult GetDocById(int id)
        {
            var doc = db.DocPhoneRecord.Find(id);
            // On success msg holds the whole record; when none is found it is null.
            return Json(new MsgInfo { success = doc != null, msg = doc });
        }

        //合并保存时选择任务中的车辆
        public IActionResult MergeDoc() => View();

        //录音：{RecordingPath}/{yyyy-MM-dd}/{yyyyMMddHHmmss}_{号码}.wav
        public IActionResult Voice()
        {
            ViewBag.FindlUrl = "/DocPhoneRecord/VoiceFind";
            return View();
        }

        public IActionResult VoiceFind(string FromDate)
        {
            // FromDate is used as the day folder name, in the same yyyy-MM-dd form that
            // DownRecording builds. A null value lists the root folder itself.
            var folder = Path.Combine(recordingPath, FromDate ?? "");
            // The names begin with a timestamp, so sorting the full paths puts them in time order.
            var files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.wav").OrderBy(f => f).ToList() : new List<string>();
            if (files.Count == 0)
            {
                return Json(new MsgInfo { success = false, msg = "当天没有录音" });
            }
            // DT0 is parsed from each file name, so a wav file whose name does not start with 14
            // digits makes RecordingTime throw.
            return Json(new MsgInfo { success = true, msg = files.Select(f => new CommonDto { S1 = Path.GetFileName(f), DT0 = RecordingTime(f) }).ToList() });
        }

        //id 为 {日期}@{文件名}
        public IActionResult DownRecordingTwo(string id)
        {
            // parts[0] is the day folder and parts[1] is the file name. An id without '@' leaves
            // parts[1] out of range.
            var parts = id.Split('@');
            return PhysicalFile(Path.Combine(recordingPath, parts[0], parts[1]), "audio/wav");
        }

        //受理的录音：来电当天、呼救号码的录音中时间最近的一个
        public IActionResult DownRecording(int id)
        {
            var doc = db.DocPhoneRecord.Find(id);
            // The day folder comes from the call's date, so only recordings filed on the day the
            // call came in are searched.
            var folder = Path.Combine(recordingPath, doc.ComePhoneTime.ToString("yyyy-MM-dd"));
            // The "*_{Phone}.wav" pattern keeps only that caller's files. The closest start time
            // wins, before or after the call. Example: for a call at 10:00:05, files 095950 and
            // 100010 differ by 15 s and 5 s, so 100010 is chosen.
            var file = Directory.Exists(folder) && !string.IsNullOrEmpty(doc.Phone)
                ? Directory.GetFiles(folder, "*_" + doc.Phone + ".wav").OrderBy(f => Math.Abs((RecordingTime(f) - doc.ComePhoneTime).Ticks)).FirstOrDefault()
                : null;
            if (file == null)
            {
                return Content("没有录音");
            }
            return PhysicalFile(file, "audio/wav");
        }

        /// <summary>
        /// The first 14 characters of the name must be yyyyMMddHHmmss. Shorter names make Substring
        /// throw, and other text makes ParseExact throw.
        /// </summary>
        private static DateTime RecordingTime(string file) =>
            DateTime.ParseExact(Path.GetFileName(file).Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
    }
}
