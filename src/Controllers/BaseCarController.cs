/*
 * Maintains car records and answers the dispatcher's car lookups. The List and Edit pages receive
 * a model URL in ViewBag, and the page then fetches its JSON from ListModel or EditModel. Save
 * looks up the station and crew user ids it is given and copies their current names onto the car
 * before it upserts, so each car row carries names as well as ids. CarListByStation returns
 * standby cars for the send-a-car picker. CarListByStatus pairs each car with the address and id
 * of the newest DocPhoneRecord whose CarId points to it.
 */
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
    public class BaseCarController : Controller
    {
        private readonly GalmeTiaContext db;

        public BaseCarController(GalmeTiaContext db) => this.db = db;

        public IActionResult List()
        {
            // List and LineMaintenanceList share this column-model URL, so both pages show the
            // same columns.
            ViewBag.modelUrl = "/BaseCar/ListModel";
            ViewBag.IsAdmin = User.AdminFlag();
            return View();
        }

        //线路维护
        public IActionResult LineMaintenanceList()
        {
            ViewBag.modelUrl = "/BaseCar/ListModel";
            return View();
        }

        public IActionResult ListModel() => Json(new ListViewModel("BaseCar"));

        public IActionResult Find(PageFilter filter) =>
            Json(PageInfo.Create(db.BaseCar.OrderByDescending(c => c.Id), filter));

        public IActionResult Edit(int? id)
        {
            ViewBag.modelUrl = "/BaseCar/EditModel/" + id;
            ViewBag.StationList = db.UsersOfType(UserType.Station);
            ViewBag.DoctorList = db.UsersOfType(UserType.Doctor);
            ViewBag.NurseList = db.UsersOfType(UserType.Nurse);
            ViewBag.DriverList = db.UsersOfType(UserType.Driver);
            return View();
        }

        /// <summary>
        /// A null id becomes Find(0), which matches no row, so a new car is built. It starts on
        /// Standby, and each role is preset to the first user of that type, or null when no such
        /// user exists.
        /// </summary>
        public IActionResult EditModel(int? id) => Json(new EditViewModel(db.BaseCar.Find(id ?? 0) ?? new BaseCar
        {
            Status = CarStatus.Standby,
            StationId = db.UsersOfType(UserType.Station).FirstOrDefault()?.Id,
            DoctorsId = db.UsersOfType(UserType.Doctor).FirstOrDefault()?.Id,
            NurseId = db.UsersOfType(UserType.Nurse).FirstOrDefault()?.Id,
            DriverId = db.UsersOfType(UserType.Driver).FirstOrDefault()?.Id
        }, "BaseCar"));

        //站点和人员按所选的 id 记下名字
        [HttpPost]
        public IActionResult Save(BaseCar model)
        {
            // A null id becomes 0, which matches no user, so the stored name is null. Names are
            // copied only at save time, so renaming a user later leaves this car's copy unchanged.
            model.Station = db.SysUser.Find(model.StationId ?? 0)?.Name;
            model.DoctorsName = db.SysUser.Find(model.DoctorsId ?? 0)?.Name;
            model.NurseName = db.SysUser.Find(model.NurseId ?? 0)?.Name;
            model.DriverName = db.SysUser.Find(model.DriverId ?? 0)?.Name;
            // With Id 0, Update inserts the car and SaveChanges fills in the generated Id that the
            // reply returns. Any other Id overwrites every column with the posted values.
            db.Update(model);
            db.SaveChanges();
            return Json(new ResultInfo { success = true, message = "保存成功", Id = model.Id });
        }

        [HttpPost]
        public IActionResult Delete(int id)
        {
            var deleted = db.DeleteById<BaseCar>(id);
            return Json(new MsgInfo { success = deleted, msg = ResultInfo.DeleteText(deleted) });
        }

        //待派车辆：站点的待命车辆，id 为空时为全部站点
        public IActionResult CarListByStation(int? id)
        {
            // When id is null the station test passes for every car. AsEnumerable moves the
            // projection into memory, so the ToString calls run on loaded rows. The page reads
            // columns S0 to S11 by position.
            var rows = db.BaseCar.Where(c => c.Status == CarStatus.Standby && (id == null || c.StationId == id))
                .OrderBy(c => c.Id).AsEnumerable()
                .Select(c => new CommonDto
                {
                    S0 = c.Id.ToString(), S1 = c.Station, S2 = c.Code, S3 = c.Type, S4 = c.LicensePlate, S5 = c.StationId?.ToString(),
                    S6 = c.DoctorsName, S7 = c.NurseName, S8 = c.DriverName,
                    S9 = c.DoctorsId?.ToString(), S10 = c.NurseId?.ToString(), S11 = c.DriverId?.ToString()
                }).ToList();
            // Not paged: total is simply the number of standby rows returned.
            return Json(new PageInfo<CommonDto> { total = rows.Count, rows = rows });
        }

        //该状态的车辆，带最近一次受理的现场地址和 Id
        public IActionResult CarListByStatus(string id)
        {
            // For each car, a separate query loads its call with the highest Id. When a car has no
            // call, slots 2 and 8 (address and call id) are null. The array order is what the page
            // reads.
            var list = db.BaseCar.Where(c => c.Status == id).OrderBy(c => c.Id).AsEnumerable().Select(c =>
            {
                var doc = db.DocPhoneRecord.Where(d => d.CarId == c.Id).OrderByDescending(d => d.Id).FirstOrDefault();
                return new[] { c.Id.ToString(), c.Station, doc?.Address1, c.Type, c.LicensePlate, c.DoctorsName, c.NurseName, c.DriverName, doc?.Id.ToString() };
            }).ToList();
            return Json(new ListInfo { success = true, list = list });
        }
    }
}
