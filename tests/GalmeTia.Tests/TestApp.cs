/*
 * Hosts the site in memory for the tests, plus static helpers the test classes import. Each
 * instance gets its own temporary folder holding the database file and the recordings and print
 * folders, and fixes the admin account at admin/admin. Post and Get wrap HttpClient calls, and
 * AddUser and AddCar save records through the site's own Save endpoints. The folder is removed
 * when the instance is disposed.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace GalmeTia.Tests
{
    /// <summary>
    /// The site on its own temporary database, recordings and print folders.
    /// </summary>
    public class TestApp : WebApplicationFactory<Program>
    {
        /// <summary>
        /// Created once per instance. Every path set in ConfigureWebHost points under it, so tests
        /// do not share data.
        /// </summary>
        public string Folder { get; } = Directory.CreateTempSubdirectory("galmetia").FullName;

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // Settings given here take the place of the site's own configuration values for these
            // keys.
            builder.UseSetting("ConnectionStrings:GalmeTia", "Data Source=" + Path.Combine(Folder, "test.db"));
            builder.UseSetting("RecordingPath", Path.Combine(Folder, "Recordings"));
            builder.UseSetting("PrintPath", Path.Combine(Folder, "Print"));
            builder.UseSetting("Admin:Phone", "admin");
            builder.UseSetting("Admin:Password", "admin");
        }

        /// <summary>A client signed in with that account.</summary>
        public HttpClient SignIn(string phone = "admin", string password = "admin")
        {
            var client = CreateClient();
            var reply = client.PostAsync("/Home/Login", Form(("Phone", phone), ("Password", password))).Result;
            // CreateClient follows redirects, so a successful login ends at /Home/Index. Any other
            // final path throws.
            if (reply.RequestMessage.RequestUri.AbsolutePath != "/Home/Index")
            {
                throw new InvalidOperationException("sign-in refused for " + phone);
            }
            return client;
        }

        /// <summary>
        /// Fields are sent in the given order, and repeated names are kept.
        /// </summary>
        public static FormUrlEncodedContent Form(params (string, string)[] fields) =>
            new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)));

        /// <summary>
        /// Throws on a non-success status, then parses the body as JSON. With no fields, it posts
        /// an empty form.
        /// </summary>
        public static JsonElement Post(HttpClient client, string url, params (string, string)[] fields)
        {
            var reply = client.PostAsync(url, Form(fields)).Result;
            reply.EnsureSuccessStatusCode();
            return JsonDocument.Parse(reply.Content.ReadAsStringAsync().Result).RootElement;
        }

        /// <summary>Saves a user of that Type through SysUser/Save and returns its Id.</summary>
        public static int AddUser(HttpClient client, string name, string type, string phone = null, string password = "pw") =>
            Post(client, "/SysUser/Save", ("Code", name), ("Name", name), ("Sex", "男"), ("Type", type), ("Phone", phone ?? name), ("Password", password))
                .GetProperty("Id").GetInt32();

        /// <summary>Saves a car of that station and crew through BaseCar/Save and returns its Id.</summary>
        public static int AddCar(HttpClient client, string code, int station, int doctor, int nurse, int driver, string status = "待命") =>
            Post(client, "/BaseCar/Save", ("Code", code), ("Type", "线路" + code), ("Status", status), ("StationId", station.ToString()),
                ("LicensePlate", "鲁A" + code), ("DoctorsId", doctor.ToString()), ("NurseId", nurse.ToString()), ("DriverId", driver.ToString()))
                .GetProperty("Id").GetInt32();

        /// <summary>
        /// GetStringAsync throws on a non-success status.
        /// </summary>
        public static string Get(HttpClient client, string url) => client.GetStringAsync(url).Result;

        protected override void Dispose(bool disposing)
        {
            // The host is disposed first, so the database file is released before the folder is
            // deleted.
            base.Dispose(disposing);
            // An IOException while deleting is ignored, so a file still in use cannot fail the
            // test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
