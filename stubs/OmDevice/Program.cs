// A STAND-IN for the OM phone switch, which this machine does not have. It is not the device:
// it listens on a loopback address for the app's commands (Connect: ring the extension and dial
// out; Clear) and prints each, and it plays the switch's part of a call on the command line:
//   call <number> <seconds>   posts the incoming call to the app's /OM/Event and, unless the app
//                             refuses it, the ended call (seconds 0: not answered); an answered
//                             call leaves a short WAV in the recordings folder.
// Start: dotnet run --project stubs/OmDevice -- <listen host:port> <app url> <recordings folder>
// and set SysDept's OMIP (单位 / OM设备) to the listen host:port.
using System.Net;
using System.Text;
using System.Xml.Linq;

var listen = args.Length > 0 ? args[0] : "127.0.0.1:5070";
var app = (args.Length > 1 ? args[1] : "http://127.0.0.1:5000").TrimEnd('/');
var recordings = args.Length > 2 ? args[2] : "src/Recordings";

var listener = new HttpListener();
listener.Prefixes.Add("http://" + listen + "/");
listener.Start();
Console.WriteLine($"OM stand-in on {listen}, events to {app}, recordings in {recordings}");
_ = Task.Run(Serve);

var http = new HttpClient();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 3 && words[0] == "call" && int.TryParse(words[2], out var seconds))
    {
        await Call(words[1], seconds);
    }
    else if (words.Length > 0)
    {
        Console.WriteLine("usage: call <number> <seconds>");
    }
}

// The app's commands: print them and answer OK.
async Task Serve()
{
    while (true)
    {
        var context = await listener.GetContextAsync();
        var command = XElement.Parse(await new StreamReader(context.Request.InputStream).ReadToEndAsync());
        var ext = command.Element("ext")?.Attribute("id")?.Value;
        var to = command.Element("outer")?.Attribute("to")?.Value;
        Console.WriteLine(command.Attribute("attribute")?.Value == "Connect"
            ? $"dial: extension {ext} rings, then dials {to}"
            : $"clear: extension {ext} hangs up");
        var reply = Encoding.UTF8.GetBytes($"<Response attribute=\"{command.Attribute("attribute")?.Value}\" result=\"OK\"/>");
        context.Response.ContentType = "application/xml";
        await context.Response.OutputStream.WriteAsync(reply);
        context.Response.Close();
    }
}

async Task<string> Post(XElement message)
{
    var reply = await http.PostAsync(app + "/OM/Event", new StringContent(message.ToString(), Encoding.UTF8, "application/xml"));
    return XElement.Parse(await reply.Content.ReadAsStringAsync()).Attribute("attribute")?.Value;
}

async Task Call(string number, int seconds)
{
    var begin = DateTime.Now;
    var answer = await Post(new XElement("Event", new XAttribute("attribute", "INCOMING"), new XElement("outer", new XAttribute("from", number))));
    if (answer == "Refuse")
    {
        Console.WriteLine($"incoming {number}: refused by the app (blacklist)");
        return;
    }
    Console.WriteLine($"incoming {number}: {(seconds > 0 ? $"answered, {seconds} s" : "not answered")}");
    await Post(new XElement("Event", new XAttribute("attribute", "BYE"), new XElement("outer", new XAttribute("from", number),
        new XAttribute("begin", begin.ToString("yyyyMMddHHmmss")), new XAttribute("seconds", seconds))));
    if (seconds > 0)
    {
        var folder = Path.Combine(recordings, begin.ToString("yyyy-MM-dd"));
        Directory.CreateDirectory(folder);
        var file = Path.Combine(folder, $"{begin:yyyyMMddHHmmss}_{number}.wav");
        File.WriteAllBytes(file, Tone(Math.Min(seconds, 3)));
        Console.WriteLine($"recording: {file}");
    }
}

// A 440 Hz tone, 8 kHz 16-bit mono PCM in a WAV file.
static byte[] Tone(int seconds)
{
    const int rate = 8000;
    var samples = rate * seconds;
    var stream = new MemoryStream();
    var w = new BinaryWriter(stream);
    w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + samples * 2); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
    w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
    w.Write(Encoding.ASCII.GetBytes("data")); w.Write(samples * 2);
    for (var i = 0; i < samples; i++)
    {
        w.Write((short)(Math.Sin(2 * Math.PI * 440 * i / rate) * 8000));
    }
    return stream.ToArray();
}
