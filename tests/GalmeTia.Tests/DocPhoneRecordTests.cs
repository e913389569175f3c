/*
 * Drives the call-record pages through HTTP as signed-in users, covering the accept form, list
 * search and delete, the not-accepted states and the merge page. Each test builds its own TestApp,
 * so the database holds only what that test saves. SaveCall fetches the form's new model and posts
 * it back to Save with chosen fields replaced. Find searches within today's date window. Replies
 * are read as JsonElement.
 */
using System.Text.Json;
using Xunit;
using static GalmeTia.Tests.TestApp;

namespace GalmeTia.Tests
{
    public class DocPhoneRecordTests
    {
        /// <summary>
        /// Formatted once, when the class is first used. Find's default window only matches calls
        /// saved with the server's current date when this value is that date.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>Saves a call through the accept form's new model with these fields changed.</summary>
        private static JsonElement SaveCall(HttpClient client, params (string, string)[] fields)
        {
            // The accept form's blank model supplies every field, so Save receives a complete form
            // even when a test sets only a few fields.
            var model = Post(client, "/DocPhoneRecord/EditModel").GetProperty("model");
            // Drops Id and every overridden name, turns JSON nulls into empty strings, then
            // appends the overrides. Without Id, Save creates a new record. For example,
            // ("State","受理") replaces the model's State instead of being sent twice.
            var form = model.EnumerateObject().Where(p => p.Name != "Id" && fields.All(f => f.Item1 != p.Name))
                .Select(p => (p.Name, p.Value.ValueKind == JsonValueKind.Null ? "" : p.Value.ToString())).Concat(fields).ToArray();
            return Post(client, "/DocPhoneRecord/Save", form);
        }

        /// <summary>
        /// Both bounds are today. A call saved with another ComePhoneTime falls outside this
        /// window, so a test that wants it posts its own FromDate and ToDate.
        /// </summary>
        private static JsonElement Find(HttpClient client, params (string, string)[] filters) =>
            Post(client, "/DocPhoneRecord/Find", new[] { ("FromDate", Today), ("ToDate", Today) }.Concat(filters).ToArray());

        [Fact]
        public void AcceptForm_NewCallWithCarSetsItOnTask()
        {
            using var app = new TestApp();
            var admin = app.SignIn();
            // The station is a user account of the station type. The car then needs three crew
            // accounts of the doctor, nurse and driver types.
            var station = AddUser(admin, "一站", "急救站账号");
            var car = AddCar(admin, "01", station, AddUser(admin, "医", "医生"), AddUser(admin, "护", "护士"), AddUser(admin, "司", "司机"));
            // The dispatcher gets phone p1 and AddUser's default password pw, which is what the
            // next line signs in with.
            AddUser(admin, "调度", "调拨员", "p1");
            var dispatcher = app.SignIn("p1", "pw");

            var page = Get(dispatcher, "/DocPhoneRecord/Edit");
            // The edit page lists each station with a RefreshCarList handler carrying that
            // station's Id.
            Assert.Contains("RefreshCarList('" + station + "',this)\">一站", page);
            var model = Post(dispatcher, "/DocPhoneRecord/EditModel").GetProperty("model");
            // A new record's DocNo starts with the current date as yyyyMMdd.
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), model.GetProperty("DocNo").GetString());
            Assert.Equal("呼救", model.GetProperty("EventSrc").GetString());

            // Saving with a CarId changes that car's record. The next check reads it back through
            // the admin client and expects the status 任务中.
            var saved = SaveCall(dispatcher, ("CarId", car.ToString()), ("CarCode", "01"), ("StationId", station.ToString()), ("StationName", "一站"),
                ("Address1", "人民路8号"), ("Address2", "人民路8号"), ("Address3", "市医院"), ("PhoneJudgment", "内科：心脏病；"));
            var id = saved.GetProperty("Id").GetInt32();
            Assert.Equal("任务中", Post(admin, "/BaseCar/EditModel/" + car).GetProperty("model").GetProperty("Status").GetString());

            var reopened = Post(dispatcher, "/DocPhoneRecord/EditModel/" + id).GetProperty("model");
            Assert.Equal("受理", reopened.GetProperty("State").GetString());
            Assert.Equal("内科：心脏病；", reopened.GetProperty("PhoneJudgment").GetString());
            // Once the call has been saved, its edit page shows the dispatch-car section.
            Assert.Contains("派发车辆", Get(dispatcher, "/DocPhoneRecord/Edit/" + id));
        }

        [Fact]
        public void List_FiltersAndAdminDelete()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            // For the admin account, the list page script carries a 'True' == "True" comparison.
            Assert.Contains("'True' == \"True\"", Get(client, "/DocPhoneRecord/List"));
            // Three calls: an accepted one with contact details, one quitting acceptance, and one
            // dated outside today's window.
            var id = SaveCall(client, ("LinkMan", "王先生"), ("LiinkPhone", "13812345678"), ("Address3", "市医院")).GetProperty("Id").GetInt32();
            SaveCall(client, ("State", "退出受理"), ("CarCode", "不派车"));
            SaveCall(client, ("ComePhoneTime", "2020-01-01 10:00:00"), ("LinkMan", "王先生"));

            // The total is 2, because the third call's ComePhoneTime lies outside today's window.
            Assert.Equal(2, Find(client).GetProperty("total").GetInt32());
            Assert.Equal(id, Find(client, ("State", "受理")).GetProperty("rows")[0].GetProperty("Id").GetInt32());
            Assert.Equal(1, Find(client, ("State", "受理")).GetProperty("total").GetInt32());
            // The 未受理 filter returns records whose State is 退出受理.
            Assert.Equal("退出受理", Find(client, ("State", "未受理")).GetProperty("rows")[0].GetProperty("State").GetString());
            // Filters match parts of values: 王 in LinkMan, 1381 in LiinkPhone, and 市医院 through
            // Address, which was saved as Address3. Only one match each, since the dated call is
            // outside the window.
            Assert.Equal(1, Find(client, ("LinkMan", "王")).GetProperty("total").GetInt32());
            Assert.Equal(1, Find(client, ("LiinkPhone", "1381")).GetProperty("total").GetInt32());
            Assert.Equal(1, Find(client, ("Address", "市医院")).GetProperty("total").GetInt32());
            // An explicit window of that earlier day finds the call saved outside today.
            Assert.Equal(1, Post(client, "/DocPhoneRecord/Find", ("FromDate", "2020-01-01"), ("ToDate", "2020-01-01")).GetProperty("total").GetInt32());

            // The reply's text sits under msg, not message as on the SysUser delete.
            var deleted = Post(client, "/DocPhoneRecord/Delete/" + id);
            Assert.Equal("删除成功", deleted.GetProperty("msg").GetString());
            // Only the quit-acceptance call is left.
            Assert.Equal(1, Find(client).GetProperty("total").GetInt32());
        }

        [Fact]
        public void QuitAcceptance_IsFoundAsNotAccepted()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            SaveCall(client, ("State", "退出受理"), ("CarCode", "不派车"));
            // A call in state 退出受理 is not counted under 受理.
            Assert.Equal(0, Find(client, ("State", "受理")).GetProperty("total").GetInt32());
            var row = Find(client, ("State", "未受理")).GetProperty("rows")[0];
            Assert.Equal("不派车", row.GetProperty("CarCode").GetString());
        }

        [Fact]
        public void MaliciousPhone_KeptOnBlacklistAndCallSaved()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            // The phone number travels in the path. The reply uses the success and message keys.
            var reply = Post(client, "/BaseHarassingPhone/Save/13999999999");
            Assert.True(reply.GetProperty("success").GetBoolean());
            Assert.Equal("已加入黑名单", reply.GetProperty("message").GetString());
            SaveCall(client, ("Phone", "13999999999"), ("State", "恶意电话"), ("CarCode", "不派车"));
            // A call saved as 恶意电话 is also found under 未受理.
            Assert.Equal("恶意电话", Find(client, ("State", "未受理")).GetProperty("rows")[0].GetProperty("State").GetString());
        }

        [Fact]
        public void MergeDoc_ListsCarsOnTaskAndGivesTheirCall()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            var station = AddUser(client, "一站", "急救站账号");
            var car = AddCar(client, "01", station, AddUser(client, "医", "医生"), AddUser(client, "护", "护士"), AddUser(client, "司", "司机"));
            // Saving a call with this car puts the car on task, which makes it appear in the list
            // checked below.
            var id = SaveCall(client, ("CarId", car.ToString()), ("CarCode", "01"), ("Doctors1Name", "医"), ("Address1", "人民路8号")).GetProperty("Id").GetInt32();

            // The merge page loads its car list from CarListByStatus for the 任务中 status.
            Assert.Contains("/BaseCar/CarListByStatus/任务中", Get(client, "/DocPhoneRecord/MergeDoc"));
            var item = Post(client, "/BaseCar/CarListByStatus/任务中").GetProperty("list")[0];
            // Each list item is a JSON array. Position 8 holds the Id of the car's call, as a
            // string.
            Assert.Equal(id.ToString(), item[8].GetString());
            // GetDocById returns the call record itself under msg.
            var doc = Post(client, "/DocPhoneRecord/GetDocById/" + id);
            Assert.True(doc.GetProperty("success").GetBoolean());
            Assert.Equal("01", doc.GetProperty("msg").GetProperty("CarCode").GetString());
            Assert.Equal("人民路8号", doc.GetProperty("msg").GetProperty("Address1").GetString());
        }
    }
}
