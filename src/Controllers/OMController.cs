/*
 * Talks to the phone switch whose address is taken from the first SysDept row. OMC and OMClear
 * only build a control message; Send looks up the address, passes the message to OmClient and
 * turns the reply into a ResultInfo. PrintOrder writes a plain-text dispatch slip into a folder
 * per station under PrintPath. Event is the unauthenticated endpoint the switch posts XML to. It
 * answers Accept or Refuse and, when a call ends, adds a DocRecording row.
 */
using System.Globalization;
using System.Text;
using GalmeTia.EntityModel;
using GalmeTia.Models.JsonBeans.InfoBeans;
using GalmeTia.Models.JsonBeans.MyRestClientBeans;
using GalmeTia.Tools;
using GalmeTia.Tools.PubEnum;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace GalmeTia.Controllers
{
    /// <summary>
    /// The link to the unit's OM phone switch (SysDept.OMIP): dialling, clearing, the dispatch
    /// printout, and the events the switch posts.
    /// </summary>
    public class OMController : Controller
    {
        private readonly GalmeTiaContext db;
        private readonly OmClient om;
        private readonly IConfiguration configuration;

        public OMController(GalmeTiaContext db, OmClient om, IConfiguration configuration)
        {
            this.db = db;
            this.om = om;
            this.configuration = configuration;
        }

        //分机 cid 振铃后拨出 phone2
        [HttpPost]
        public Task<IActionResult> OMC(string cid, string phone2) =>
            Send(new OmControl { Attribute = "Connect", Ext = new OmExt { Id = cid }, Outer = new OmOuter { To = phone2 } });

        //挂断分机的通话
        [HttpPost]
        public Task<IActionResult> OMClear(string cid = "01") =>
            Send(new OmControl { Attribute = "Clear", Ext = new OmExt { Id = cid } });

        private async Task<IActionResult> Send(OmControl control)
        {
            // Only the first SysDept row is read, so a second row has no effect.
            var omip = db.SysDept.FirstOrDefault()?.OMIP;
            if (string.IsNullOrEmpty(omip))
            {
                return Json(new ResultInfo { success = false, message = "未设置OM设备" });
            }
            try
            {
                var reply = await om.Send(omip, control);
                // Success requires the reply text to be exactly "OK". The message echoes the reply
                // either way.
                return Json(new ResultInfo { success = reply.Result == "OK", message = reply.Result });
            }
            catch (HttpRequestException e)
            {
                return Json(new ResultInfo { success = false, message = "OM设备连接失败：" + e.Message });
            }
        }

        //派车单写入站点的打印目录，id 为 {受理Id}@{站点Id}@{调度员Id}
        public IActionResult PrintOrder(string id)
        {
            // ids[0] is the call id and ids[2] the dispatcher's user id, and both must parse as
            // integers. ids[1] is used only as the station's folder name.
            var ids = id.Split('@');
            var doc = db.DocPhoneRecord.Find(int.Parse(ids[0]));
            var dispatcher = db.SysUser.Find(int.Parse(ids[2]));
            var folder = Path.Combine(configuration["PrintPath"], ids[1]);
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(folder);
            var text = new StringBuilder()
                .AppendLine("120派车单")
                .AppendLine("呼救号：" + doc.DocNo)
                .AppendLine("来电时间：" + doc.ComePhoneTime.ToString("yyyy-MM-dd HH:mm:ss"))
                .AppendLine("现场地址：" + doc.Address1)
                .AppendLine("等车地址：" + doc.Address2)
                .AppendLine("送往地点：" + doc.Address3)
                .AppendLine("呼救号码：" + doc.Phone)
                .AppendLine("联系人：" + doc.LinkMan + "  电话：" + doc.LiinkPhone)
                .AppendLine("病情：" + doc.Condition + "  电话判断：" + doc.PhoneJudgment)
                .AppendLine("车辆：" + doc.StationName + " " + doc.CarCode + " " + doc.CarType + " " + doc.CarNO)
                .AppendLine("医生：" + doc.Doctors1Name + "  护士：" + doc.NurseName + "  司机：" + doc.CarDriver)
                .AppendLine("调度员：" + dispatcher?.Name);
            // The file is named after the call's DocNo, so printing the same call again overwrites
            // the earlier slip.
            System.IO.File.WriteAllText(Path.Combine(folder, doc.DocNo + ".txt"), text.ToString());
            return Json(new ResultInfo { success = true, message = "已发送打印", Id = doc.Id });
        }

        //交换机上报的事件：来电（30分钟内加入黑名单的号码拒接），通话结束（记入通话记录）
        [AllowAnonymous]
        [HttpPost]
        public async Task<IActionResult> Event()
        {
            // The whole request body is read and parsed as one XML message.
            var message = OmClient.FromXml<OmEvent>(await new StreamReader(Request.Body).ReadToEndAsync());
            var from = message.Outer.From;
            var answer = "Accept";
            if (message.Attribute == "INCOMING")
            {
                // The cutoff is 30 minutes before now. A number added 20 minutes ago is refused;
                // one added 40 minutes ago is accepted.
                var since = DateTime.Now.AddMinutes(-30);
                if (db.BaseHarassingPhone.Any(p => p.Phone == from && p.CreatedDate > since))
                {
                    answer = "Refuse";
                }
            }
            else if (message.Attribute == "BYE")
            {
                // Begin must be in yyyyMMddHHmmss form. A Seconds value greater than 0 counts as
                // Answered, and "0" counts as Missed.
                db.DocRecording.Add(new DocRecording
                {
                    CreatedDate = DateTime.ParseExact(message.Outer.Begin, "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                    CPN = from,
                    DurationType = int.Parse(message.Outer.Seconds) > 0 ? DurationType.Answered : DurationType.Missed
                });
                db.SaveChanges();
            }
            // A reply is sent for every event; for anything other than a refused incoming call it
            // says Accept.
            return Content(OmClient.ToXml(new OmTransfer { Attribute = answer }), "application/xml");
        }
    }
}
