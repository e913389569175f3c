/*
 * Checks sign-in and the system pages for users and the single unit record. Clients come from
 * TestApp.SignIn. Several URLs are taken from the pages' list and edit models, so the tests follow
 * the same links the pages use.
 */
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;
using static GalmeTia.Tests.TestApp;

namespace GalmeTia.Tests
{
    public class SysTests
    {
        [Fact]
        public void AdminSignsInToTheFrame_WrongPasswordIsRefused()
        {
            using var app = new TestApp();
            // Redirects are not followed, so the redirect status itself is visible instead of the
            // login page.
            var anonymous = app.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
            Assert.Equal(HttpStatusCode.Redirect, anonymous.GetAsync("/SysUser/List").Result.StatusCode);

            // A refused login returns the login page with the error text rather than ending at
            // Home/Index.
            var refused = app.CreateClient().PostAsync("/Home/Login", Form(("Phone", "admin"), ("Password", "wrong"))).Result;
            Assert.Contains("账号或密码错误", refused.Content.ReadAsStringAsync().Result);

            var frame = Get(app.SignIn(), "/Home/Index");
            Assert.Contains("id=\"tabs\"", frame);
            Assert.Contains("/SysUser/List", frame);
        }

        [Fact]
        public void SysUser_SaveFindViewDelete()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            Assert.Contains("/SysUser/ListModel", Get(client, "/SysUser/List"));
            // The list model supplies FindUrl, EditUrl and DeleteUrl, which are used below.
            var urls = Post(client, "/SysUser/ListModel");

            var saved = Post(client, Post(client, "/SysUser/EditModel").GetProperty("SaveUrl").GetString(),
                ("Code", "D01"), ("Name", "张医生"), ("Sex", "女"), ("Type", "医生"), ("Phone", "13900000001"), ("Password", "pw1"));
            Assert.True(saved.GetProperty("success").GetBoolean());
            var id = saved.GetProperty("Id").GetInt32();

            var page = Post(client, urls.GetProperty("FindUrl").GetString(), ("page", "1"), ("rows", "10"));
            // The total counts the configured admin account plus the new user. The new user comes
            // first in rows.
            Assert.Equal(2, page.GetProperty("total").GetInt32());
            Assert.Equal("张医生", page.GetProperty("rows")[0].GetProperty("Name").GetString());

            Assert.Contains("/SysUser/EditModel/" + id, Get(client, urls.GetProperty("EditUrl").GetString() + "/" + id));
            Assert.Equal("13900000001", Post(client, "/SysUser/EditModel/" + id).GetProperty("model").GetProperty("Phone").GetString());

            var deleted = Post(client, urls.GetProperty("DeleteUrl").GetString() + "/" + id);
            Assert.True(deleted.GetProperty("success").GetBoolean());
            Assert.Equal("删除成功", deleted.GetProperty("message").GetString());
            // After the delete, only the admin account remains.
            Assert.Equal(1, Post(client, "/SysUser/Find").GetProperty("total").GetInt32());
        }

        [Fact]
        public void SysDept_SavedUnitOpensAgain()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            Assert.Contains("/SysDept/EditModel", Get(client, "/SysDept/Edit"));
            var created = Post(client, "/SysDept/EditModel").GetProperty("model");
            // With no unit saved yet, the blank model has Id 0.
            Assert.Equal(0, created.GetProperty("Id").GetInt32());

            var saved = Post(client, "/SysDept/Save", ("CName", "急救中心"), ("LinkMan", "王"), ("LinkManPhone", "120"),
                ("Address", "中山路1号"), ("GPS", "120.1,30.2"), ("OMIP", "127.0.0.1:5060"), ("Remark", "备注"));
            // Posting the same Id updates the existing unit. EditModel without an Id then returns
            // that unit.
            Post(client, "/SysDept/Save", ("Id", saved.GetProperty("Id").ToString()), ("CName", "急救中心"), ("LinkMan", "李"), ("OMIP", "127.0.0.1:5060"));

            var model = Post(client, "/SysDept/EditModel").GetProperty("model");
            Assert.Equal(saved.GetProperty("Id").GetInt32(), model.GetProperty("Id").GetInt32());
            Assert.Equal("李", model.GetProperty("LinkMan").GetString());
            Assert.Equal("127.0.0.1:5060", model.GetProperty("OMIP").GetString());
        }

        [Fact]
        public void SavedDoctorSignsInWithPhoneAndPassword()
        {
            using var app = new TestApp();
            var admin = app.SignIn();
            var id = Post(admin, "/SysUser/Save", ("Code", "D02"), ("Name", "李医生"), ("Sex", "男"), ("Type", "医生"), ("Phone", "13900000002"), ("Password", "pw2"))
                .GetProperty("Id").GetInt32();
            // A saved user signs in with Phone and Password, and the frame shows the user's name.
            var frame = Get(app.SignIn("13900000002", "pw2"), "/Home/Index");
            Assert.Contains("李医生", frame);

            // The stored password never goes to the browser; saving the form with it empty keeps it.
            Assert.Equal(JsonValueKind.Null, Post(admin, "/SysUser/EditModel/" + id).GetProperty("model").GetProperty("Password").ValueKind);
            Assert.DoesNotContain("pw2", admin.PostAsync("/SysUser/Find", null).Result.Content.ReadAsStringAsync().Result);
            // An empty Password on save leaves the stored one in place. SignIn throws if refused,
            // so the next line is the assertion.
            Post(admin, "/SysUser/Save", ("Id", id.ToString()), ("Code", "D02"), ("Name", "李医生"), ("Sex", "男"), ("Type", "医生"), ("Phone", "13900000002"), ("Password", ""));
            app.SignIn("13900000002", "pw2");
        }
    }
}
