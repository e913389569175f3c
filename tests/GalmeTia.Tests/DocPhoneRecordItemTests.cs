using GalmeTia.EntityModel;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static GalmeTia.Tests.TestApp;

namespace GalmeTia.Tests
{
    public class DocPhoneRecordItemTests
    {
        /// <summary>
        /// Date filters use this for both FromDate and ToDate, because AddCall stamps ComePhoneTime
        /// with DateTime.Now.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>A call with its crew, as the accept form leaves it.</summary>
        private static DocPhoneRecord AddCall(TestApp app, string docNo, string doctor)
        {
            using var scope = app.Services.CreateScope();
            var db = scope.ServiceProvider.GetRequiredService<GalmeTiaContext>();
            // Written straight to the database, so the call exists without the accept form. These
            // crew names are the ones the item list shows and filters on.
            var doc = new DocPhoneRecord { DocNo = docNo, ComePhoneTime = DateTime.Now, State = "受理", Doctors1Name = doctor, NurseName = "丙护士", CarDriver = "丁司机" };
            db.DocPhoneRecord.Add(doc);
            db.SaveChanges();
            return doc;
        }

        private static int SaveDoctorPart(HttpClient client, DocPhoneRecord doc, string patient)
        {
            // "add{Id}@{DocNo}" asks for a new item model for that call. Its DocNo is generated
            // (A100-1, then A100-2), so the save sends it back unchanged.
            var model = Post(client, $"/DocPhoneRecordItem/EditModel/add{doc.Id}@{doc.DocNo}").GetProperty("model");
            return Post(client, "/DocPhoneRecordItem/Save", ("DocPhoneRecordId", doc.Id.ToString()), ("DocNo", model.GetProperty("DocNo").GetString()),
                ("Name", patient), ("Gender", "男"), ("Phone", "137"), ("Age", "60"), ("Disease", "心梗"), ("Address", "人民路8号")).GetProperty("Id").GetInt32();
        }

        [Fact]
        public void Doctor_AddsTheDoctorPart()
        {
            using var app = new TestApp();
            // Admin creates the doctor with login d1. The sign-in that follows uses password pw.
            AddUser(app.SignIn(), "甲医生", "医生", "d1");
            var doctor = app.SignIn("d1", "pw");
            var doc = AddCall(app, "A100", "甲医生");

            var page = Get(doctor, $"/DocPhoneRecordItem/Edit/add{doc.Id}@{doc.DocNo}");
            // For a doctor, Name is required and Cost is rendered readonly.
            Assert.Contains("id=\"Name\" name=\"Name\" data-options=\"required:true", page);
            Assert.Contains("id=\"Cost\" name=\"Cost\" data-options=\"width:175\" data-bind=\"textboxValue:model.Cost\" readonly", page);
            // The first new item of call A100 is numbered A100-1. After one save the next new
            // model gives A100-2.
            Assert.Equal("A100-1", Post(doctor, $"/DocPhoneRecordItem/EditModel/add{doc.Id}@{doc.DocNo}").GetProperty("model").GetProperty("DocNo").GetString());

            var id = SaveDoctorPart(doctor, doc, "赵病人");
            var saved = Post(doctor, "/DocPhoneRecordItem/EditModel/" + id).GetProperty("model");
            Assert.Equal("赵病人", saved.GetProperty("Name").GetString());
            // The form never sends CreatedDate, so a non-null value means the save sets it.
            Assert.NotEqual(System.Text.Json.JsonValueKind.Null, saved.GetProperty("CreatedDate").ValueKind);
            Assert.Equal("A100-2", Post(doctor, $"/DocPhoneRecordItem/EditModel/add{doc.Id}@{doc.DocNo}").GetProperty("model").GetProperty("DocNo").GetString());
        }

        [Fact]
        public void Nurse_FillsTheNursePartOfThatCallsItem()
        {
            using var app = new TestApp();
            var admin = app.SignIn();
            AddUser(admin, "丙护士", "护士", "n1");
            var nurse = app.SignIn("n1", "pw");
            var doc = AddCall(app, "A100", "甲医生");
            var id = SaveDoctorPart(admin, doc, "赵病人");
            // A second call with its own item makes the list filter by doc.Id, so exactly one row
            // is expected.
            SaveDoctorPart(admin, AddCall(app, "A200", "乙医生"), "钱病人");

            var listShow = Get(nurse, $"/DocPhoneRecordItem/ListShow/{doc.Id}@{doc.DocNo}");
            Assert.Contains("/DocPhoneRecordItem/ListModel/" + doc.Id, listShow);
            Assert.Contains($"add{doc.Id}@{doc.DocNo}", listShow);
            var rows = Post(nurse, Post(nurse, "/DocPhoneRecordItem/ListModel/" + doc.Id).GetProperty("FindUrl").GetString()).GetProperty("rows");
            Assert.Equal("赵病人", Assert.Single(rows.EnumerateArray()).GetProperty("Name").GetString());

            // For a nurse, Name is readonly, which is the reverse of the doctor's form.
            Assert.Contains("id=\"Name\" name=\"Name\" data-options=\"width:175\" data-bind=\"textboxValue:model.Name\" readonly", Get(nurse, "/DocPhoneRecordItem/Edit/" + id));
            var model = Post(nurse, "/DocPhoneRecordItem/EditModel/" + id).GetProperty("model");
            // Every loaded field is sent back with only PatientOutcome and Cost replaced. The save
            // must keep Name and the original CreatedDate, and set ModifiedDate.
            var form = model.EnumerateObject().Where(p => p.Name != "PatientOutcome" && p.Name != "Cost")
                .Select(p => (p.Name, p.Value.ToString())).Append(("PatientOutcome", "好转")).Append(("Cost", "300")).ToArray();
            Post(nurse, "/DocPhoneRecordItem/Save", form);

            var saved = Post(nurse, "/DocPhoneRecordItem/EditModel/" + id).GetProperty("model");
            Assert.Equal("300", saved.GetProperty("Cost").GetString());
            Assert.Equal("赵病人", saved.GetProperty("Name").GetString());
            Assert.Equal(model.GetProperty("CreatedDate").GetDateTime(), saved.GetProperty("CreatedDate").GetDateTime());
            Assert.NotEqual(System.Text.Json.JsonValueKind.Null, saved.GetProperty("ModifiedDate").ValueKind);
        }

        [Fact]
        public void Admin_EditsBothPartsAndDeletesFromListShow()
        {
            using var app = new TestApp();
            var admin = app.SignIn();
            var doc = AddCall(app, "A100", "甲医生");
            var id = SaveDoctorPart(admin, doc, "赵病人");

            var page = Get(admin, "/DocPhoneRecordItem/Edit/" + id);
            // For admin, neither Name nor Cost is readonly; the tag closes right after the
            // binding.
            Assert.Contains("data-bind=\"textboxValue:model.Name\" />", page);
            Assert.Contains("data-bind=\"textboxValue:model.Cost\" />", page);
            Assert.Contains("'1' == \"1\"", Get(admin, $"/DocPhoneRecordItem/ListShow/{doc.Id}@{doc.DocNo}"));

            var deleted = Post(admin, Post(admin, "/DocPhoneRecordItem/ListModel/" + doc.Id).GetProperty("DeleteUrl").GetString() + "/" + id);
            Assert.True(deleted.GetProperty("success").GetBoolean());
            // This delete answers under "message", while the item list page's delete answers under
            // "msg".
            Assert.Equal("删除成功", deleted.GetProperty("message").GetString());
        }

        [Fact]
        public void List_ShowsCallTimeAndCrew_FiltersNarrow_AdminDeletes()
        {
            using var app = new TestApp();
            var admin = app.SignIn();
            var first = SaveDoctorPart(admin, AddCall(app, "A100", "甲医生"), "赵病人");
            SaveDoctorPart(admin, AddCall(app, "A200", "乙医生"), "钱病人");
            var urls = Post(admin, "/DocPhoneRecordItem/ListModel");
            Assert.Contains("'1' == \"1\"", Get(admin, "/DocPhoneRecordItem/List"));

            System.Text.Json.JsonElement Find(params (string, string)[] filters) =>
                Post(admin, urls.GetProperty("FindUrl").GetString(), new[] { ("FromDate", Today), ("ToDate", Today) }.Concat(filters).ToArray());

            // Name matches crew names. 甲医生 is on one call and finds one row; 丁司机 is on both calls
            // and finds two.
            var row = Find(("Name", "甲医生")).GetProperty("rows")[0];
            Assert.Equal(1, Find(("Name", "甲医生")).GetProperty("total").GetInt32());
            Assert.Equal("丁司机", row.GetProperty("CarDriver").GetString());
            Assert.Equal("丙护士", row.GetProperty("NurseName").GetString());
            Assert.NotEqual(System.Text.Json.JsonValueKind.Null, row.GetProperty("PCreatedDate").ValueKind);
            Assert.Equal(2, Find(("Name", "丁司机")).GetProperty("total").GetInt32());
            // BR matches part of the patient name, so 钱 finds 钱病人.
            Assert.Equal("钱病人", Find(("BR", "钱")).GetProperty("rows")[0].GetProperty("Name").GetString());
            Assert.Equal(2, Find(("Address", "人民路")).GetProperty("total").GetInt32());
            // No saved item has a department, so any department filter gives 0.
            Assert.Equal(0, Find(("IncomedePartment", "心内")).GetProperty("total").GetInt32());
            // Without today's range, a past day finds nothing.
            Assert.Equal(0, Post(admin, urls.GetProperty("FindUrl").GetString(), ("FromDate", "2020-01-01"), ("ToDate", "2020-01-01")).GetProperty("total").GetInt32());

            var deleted = Post(admin, urls.GetProperty("DeleteUrl").GetString() + "/" + first);
            Assert.Equal("删除成功", deleted.GetProperty("msg").GetString());
            // With only the date range, one item is left after the delete.
            Assert.Equal(1, Find().GetProperty("total").GetInt32());
        }
    }
}
