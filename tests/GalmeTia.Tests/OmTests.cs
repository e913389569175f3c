/*
 * Exercises the phone-switch side of the site. It covers dialing and clearing through the switch's
 * HTTP interface, BYE events becoming searchable call records, refusing blacklisted callers for 30
 * minutes, writing print orders and serving recording files. Event builds the XML a switch posts
 * to /OM/Event, sent by a client that is not signed in. WithDb opens a scoped database context to
 * seed or back-date rows directly. Files are placed under TestApp.Folder, whose Recordings and
 * Print folders the site is configured to use.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using GalmeTia.EntityModel;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static GalmeTia.Tests.TestApp;

namespace GalmeTia.Tests
{
    public class OmTests
    {
        private static string Event(HttpClient client, string attribute, string from, string begin = "", string seconds = "")
        {
            // Empty begin and seconds arguments are still sent, as empty attributes.
            var xml = $"<Event attribute=\"{attribute}\"><outer from=\"{from}\" begin=\"{begin}\" seconds=\"{seconds}\"/></Event>";
            return client.PostAsync("/OM/Event", new StringContent(xml, Encoding.UTF8, "application/xml")).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// The scope is disposed when work returns. Returning work's value lets a caller keep an
        /// added entity with its generated Id.
        /// </summary>
        private static T WithDb<T>(TestApp app, Func<GalmeTiaContext, T> work)
        {
            using var scope = app.Services.CreateScope();
            return work(scope.ServiceProvider.GetRequiredService<GalmeTiaContext>());
        }

        [Fact]
        public void Dial_And_Clear_GoToTheSwitchAtOmip()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            // Until a unit with an OMIP is saved, OMC replies with this message instead of
            // dialing.
            Assert.Equal("未设置OM设备", Post(client, "/OM/OMC/", ("cid", "01"), ("phone2", "13812345678")).GetProperty("message").GetString());

            // Binding port 0 lets the OS pick a free loopback port. It is released right away so
            // HttpListener can take the same port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var address = "127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            using var device = new HttpListener();
            device.Prefixes.Add("http://" + address + "/");
            device.Start();
            var received = new List<string>();
            // Serves exactly two requests, the connect and the clear, keeping each body in order
            // and answering with an OK Connect response.
            var serving = Task.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    var context = device.GetContext();
                    received.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                    var reply = Encoding.UTF8.GetBytes("<Response attribute=\"Connect\" result=\"OK\"/>");
                    context.Response.OutputStream.Write(reply);
                    context.Response.Close();
                }
            });
            // Saving the unit with OMIP set to the listener's address makes the OM calls go to it.
            Post(client, "/SysDept/Save", ("CName", "急救中心"), ("LinkMan", "王"), ("OMIP", address));

            var dialled = Post(client, "/OM/OMC/", ("cid", "01"), ("phone2", "13812345678"));
            Assert.True(dialled.GetProperty("success").GetBoolean());
            Assert.True(Post(client, "/OM/OMClear/").GetProperty("success").GetBoolean());
            // Waits up to 5 seconds for both requests before received is read.
            serving.Wait(5000);
            // Line breaks and double spaces are stripped, so the check does not depend on how the
            // XML body is indented.
            Assert.Contains("<Control attribute=\"Connect\"><ext id=\"01\" /><outer to=\"13812345678\" /></Control>", received[0].Replace("\r", "").Replace("\n", "").Replace("  ", ""));
            Assert.Contains("<Control attribute=\"Clear\"><ext id=\"01\" /></Control>", received[1].Replace("\r", "").Replace("\n", "").Replace("  ", ""));
        }

        [Fact]
        public void EndedCalls_BecomeCallRecords_FiltersFindThem()
        {
            using var app = new TestApp();
            var device = app.CreateClient();
            // begin is yyyyMMddHHmmss and seconds is the talk time. The 35-second call is later
            // found as 接通 and the 0-second call as 未接通.
            Event(device, "BYE", "13812345678", "20261214093000", "35");
            Event(device, "BYE", "13700000000", "20261214100000", "0");
            var client = app.SignIn();
            Assert.Contains("/DocRecording/ListModel", Get(client, "/DocRecording/List"));
            // The search URL is taken from the list model rather than written into the test.
            var find = Post(client, "/DocRecording/ListModel").GetProperty("FindUrl").GetString();

            var answered = Post(client, find, ("date1", "2026-12-14 08:00"), ("date2", "2026-12-14 18:00"), ("type", "接通")).GetProperty("rows");
            Assert.Equal("13812345678", Assert.Single(answered.EnumerateArray()).GetProperty("CPN").GetString());
            var missed = Post(client, find, ("date1", "2026-12-14 08:00"), ("date2", "2026-12-14 18:00"), ("type", "未接通")).GetProperty("rows");
            Assert.Equal("13700000000", Assert.Single(missed.EnumerateArray()).GetProperty("CPN").GetString());
            // With no dates, a phone filter of 1381 matches only the first number.
            Assert.Equal(1, Post(client, find, ("phone", "1381")).GetProperty("total").GetInt32());
            // A window starting at 09:45 leaves out the answered call that began at 09:30, so the
            // window applies to the begin time.
            Assert.Equal(0, Post(client, find, ("date1", "2026-12-14 09:45"), ("date2", "2026-12-14 18:00"), ("type", "接通")).GetProperty("total").GetInt32());
        }

        [Fact]
        public void IncomingCall_FromBlacklistedNumber_RefusedFor30Minutes()
        {
            using var app = new TestApp();
            var device = app.CreateClient();
            Post(app.SignIn(), "/BaseHarassingPhone/Save/13999999999");
            // A number just added to the blacklist gets a Refuse reply, while any other number
            // gets Accept.
            Assert.Contains("Refuse", Event(device, "INCOMING", "13999999999"));
            Assert.Contains("Accept", Event(device, "INCOMING", "13812345678"));

            WithDb(app, db =>
            {
                // Back-dating the entry by 31 minutes puts it past the 30-minute window, after
                // which the same number is accepted.
                db.BaseHarassingPhone.Single().CreatedDate = DateTime.Now.AddMinutes(-31);
                return db.SaveChanges();
            });
            Assert.Contains("Accept", Event(device, "INCOMING", "13999999999"));
        }

        [Fact]
        public void PrintOrder_WritesTheOrderIntoTheStationsFolder()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            var doc = WithDb(app, db =>
            {
                // Inserted directly, so the test controls DocNo and ComePhoneTime exactly.
                var d = new DocPhoneRecord { DocNo = "A100", ComePhoneTime = new DateTime(2026, 12, 14, 9, 30, 0), Address1 = "人民路8号", Phone = "13812345678", LinkMan = "王先生", CarCode = "01", Doctors1Name = "甲医生" };
                db.DocPhoneRecord.Add(d);
                db.SaveChanges();
                return d;
            });

            // The record Id, 7 and 1 are joined with @. The order file then appears under Print/7,
            // named after DocNo.
            Assert.True(Post(client, $"/OM/PrintOrder/{doc.Id}@7@1").GetProperty("success").GetBoolean());
            var order = File.ReadAllText(Path.Combine(app.Folder, "Print", "7", "A100.txt"));
            // The text holds the record's fields, with the time as yyyy-MM-dd HH:mm:ss, plus the
            // signed-in user's name 管理员.
            foreach (var value in new[] { "A100", "2026-12-14 09:30:00", "人民路8号", "13812345678", "王先生", "01", "甲医生", "管理员" })
            {
                Assert.Contains(value, order);
            }
        }

        [Fact]
        public void Voice_ListsAndPlaysTheDaysRecordings_AndTheCallsOwn()
        {
            using var app = new TestApp();
            var client = app.SignIn();
            // Recordings sit in one folder per day, named yyyy-MM-dd. Each file name is the begin
            // time as yyyyMMddHHmmss, an underscore and the phone number.
            var day = Path.Combine(app.Folder, "Recordings", "2026-12-14");
            Directory.CreateDirectory(day);
            File.WriteAllBytes(Path.Combine(day, "20261214093010_13812345678.wav"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(day, "20261214160000_13812345678.wav"), new byte[] { 4 });
            var doc = WithDb(app, db =>
            {
                var d = new DocPhoneRecord { DocNo = "A100", ComePhoneTime = new DateTime(2026, 12, 14, 9, 30, 0), Phone = "13812345678" };
                db.DocPhoneRecord.Add(d);
                db.SaveChanges();
                return d;
            });

            Assert.Contains("/DocPhoneRecord/VoiceFind", Get(client, "/DocPhoneRecord/Voice"));
            var files = Post(client, "/DocPhoneRecord/VoiceFind", ("FromDate", "2026-12-14"));
            Assert.True(files.GetProperty("success").GetBoolean());
            // S1 carries the file name. DT0 is the time read from its prefix, here 09:30:10.
            Assert.Equal("20261214093010_13812345678.wav", files.GetProperty("msg")[0].GetProperty("S1").GetString());
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 10), files.GetProperty("msg")[0].GetProperty("DT0").GetDateTime());
            // A day with no folder gives success false.
            Assert.False(Post(client, "/DocPhoneRecord/VoiceFind", ("FromDate", "2026-12-13")).GetProperty("success").GetBoolean());

            // DownRecordingTwo takes the day folder and the file name joined by @.
            Assert.Equal(new byte[] { 4 }, client.GetByteArrayAsync("/DocPhoneRecord/DownRecordingTwo/2026-12-14@20261214160000_13812345678.wav").Result);
            // Of the two files for the call's phone, the one from ten seconds after ComePhoneTime
            // is served, not the 16:00 one.
            Assert.Equal(new byte[] { 1, 2, 3 }, client.GetByteArrayAsync("/DocPhoneRecord/DownRecording/" + doc.Id).Result);
        }
    }
}
