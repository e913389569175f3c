using GalmeTia.EntityModel;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static GalmeTia.Tests.TestApp;

namespace GalmeTia.Tests
{
    /// <summary>
    /// SignIn() with no arguments gives the admin client. Each test gets its own TestApp, so totals
    /// count only what that test adds.
    /// </summary>
    public class BaseCarTests
    {
        [Fact]
        public void CarList_SaveFindViewDelete()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            var list = Get(client, "/BaseCar/List");
            // The list page renders the admin flag as '1', so this match shows the admin branch
            // was taken.
            Assert.Contains("'1' == \"1\"", list);
            var urls = Post(client, "/BaseCar/ListModel");
            var station = AddUser(client, "一站", "急救站账号");
            // AddCar gives the car plate 鲁A01, type 线路01 and status 待命 when none is passed. The
            // asserts below rely on these.
            var id = AddCar(client, "01", station, AddUser(client, "医", "医生"), AddUser(client, "护", "护士"), AddUser(client, "司", "司机"));

            var row = Post(client, urls.GetProperty("FindUrl").GetString()).GetProperty("rows")[0];
            Assert.Equal("01", row.GetProperty("Code").GetString());
            Assert.Equal("一站", row.GetProperty("Station").GetString());
            Assert.Equal("待命", row.GetProperty("Status").GetString());

            Assert.Contains("一站", Get(client, urls.GetProperty("EditUrl").GetString() + "/" + id));
            Assert.Equal("鲁A01", Post(client, "/BaseCar/EditModel/" + id).GetProperty("model").GetProperty("LicensePlate").GetString());

            var deleted = Post(client, urls.GetProperty("DeleteUrl").GetString() + "/" + id);
            Assert.True(deleted.GetProperty("success").GetBoolean());
            Assert.Equal("删除成功", deleted.GetProperty("msg").GetString());
            // The app was fresh, so total 0 means the deleted car no longer appears in Find.
            Assert.Equal(0, Post(client, "/BaseCar/Find").GetProperty("total").GetInt32());
        }

        [Fact]
        public void LineMaintenance_CrewChangeShowsInList()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            Assert.Contains("/BaseCar/ListModel", Get(client, "/BaseCar/LineMaintenanceList"));
            var station = AddUser(client, "一站", "急救站账号");
            var nurse = AddUser(client, "护", "护士");
            var driver = AddUser(client, "司", "司机");
            var id = AddCar(client, "01", station, AddUser(client, "甲医生", "医生"), nurse, driver);
            var other = AddUser(client, "乙医生", "医生");

            // Resends the whole car with only DoctorsId changed. The list must show the new doctor
            // and keep the nurse and driver names.
            Post(client, "/BaseCar/Save", ("Id", id.ToString()), ("Code", "01"), ("Type", "线路01"), ("Status", "待命"), ("StationId", station.ToString()),
                ("LicensePlate", "鲁A01"), ("DoctorsId", other.ToString()), ("NurseId", nurse.ToString()), ("DriverId", driver.ToString()));

            var row = Post(client, "/BaseCar/Find").GetProperty("rows")[0];
            Assert.Equal("乙医生", row.GetProperty("DoctorsName").GetString());
            Assert.Equal("护", row.GetProperty("NurseName").GetString());
            Assert.Equal("司", row.GetProperty("DriverName").GetString());
        }

        [Fact]
        public void CarListByStation_OnlyThatStationsStandbyCars()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            // Car 02 at station a is on task and car 03 belongs to station b. Both must be left
            // out, so the total is 1.
            int a = AddUser(client, "一站", "急救站账号"), b = AddUser(client, "二站", "急救站账号");
            int doctor = AddUser(client, "医", "医生"), nurse = AddUser(client, "护", "护士"), driver = AddUser(client, "司", "司机");
            var car = AddCar(client, "01", a, doctor, nurse, driver);
            AddCar(client, "02", a, doctor, nurse, driver, "任务中");
            AddCar(client, "03", b, doctor, nurse, driver);

            var reply = Post(client, "/BaseCar/CarListByStation", ("id", a.ToString()));
            Assert.Equal(1, reply.GetProperty("total").GetInt32());
            var row = reply.GetProperty("rows")[0];
            // This order pins the positional columns S0..S11: car id, station, code, type, plate,
            // station id, crew names, then crew ids.
            string[] expected = { car.ToString(), "一站", "01", "线路01", "鲁A01", a.ToString(), "医", "护", "司", doctor.ToString(), nurse.ToString(), driver.ToString() };
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i], row.GetProperty("S" + i).GetString());
            }
            // An empty id lists standby cars of every station, here cars 01 and 03, so the total
            // is 2.
            Assert.Equal(2, Post(client, "/BaseCar/CarListByStation", ("id", "")).GetProperty("total").GetInt32());
        }

        [Fact]
        public void CarListByStatus_CarsOnTaskWithTheirLatestCall()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            var station = AddUser(client, "一站", "急救站账号");
            var car = AddCar(client, "01", station, AddUser(client, "医", "医生"), AddUser(client, "护", "护士"), AddUser(client, "司", "司机"), "任务中");
            int latest;
            using (var scope = app.Services.CreateScope())
            {
                var db = scope.ServiceProvider.GetRequiredService<GalmeTiaContext>();
                // Two calls point at the same car. The list must report the one saved last, so the
                // new address and latest id are expected, not the first call's.
                db.DocPhoneRecord.Add(new DocPhoneRecord { DocNo = "1", CarId = car, Address1 = "旧地址" });
                var doc = new DocPhoneRecord { DocNo = "2", CarId = car, Address1 = "新地址" };
                db.DocPhoneRecord.Add(doc);
                db.SaveChanges();
                latest = doc.Id;
            }

            var reply = Post(client, "/BaseCar/CarListByStatus/任务中");
            Assert.True(reply.GetProperty("success").GetBoolean());
            var item = reply.GetProperty("list")[0];
            // Each item is a plain string array. The call's Id is at index 8, and MergeDoc reads
            // it from there.
            Assert.Equal(new[] { car.ToString(), "一站", "新地址", "线路01", "鲁A01", "医", "护", "司", latest.ToString() },
                item.EnumerateArray().Select(e => e.GetString()).ToArray());
        }
    }
}
