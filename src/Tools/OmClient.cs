using System.Text;
using System.Xml.Serialization;
using GalmeTia.Models.JsonBeans.MyRestClientBeans;

namespace GalmeTia.Tools
{
    /// <summary>
    /// Sends the OM phone switch its commands (MyRestClientBeans.OmMessages) at http://{OMIP}/.
    /// </summary>
    public class OmClient
    {
        private readonly HttpClient http;

        public OmClient(HttpClient http) => this.http = http;

        public async Task<OmResponse> Send(string omip, OmControl control)
        {
            var reply = await http.PostAsync("http://" + omip + "/", new StringContent(ToXml(control), Encoding.UTF8, "application/xml"));
            // A non-success status throws here, before the body is read as an OmResponse.
            reply.EnsureSuccessStatusCode();
            return FromXml<OmResponse>(await reply.Content.ReadAsStringAsync());
        }

        public static string ToXml<T>(T message)
        {
            var writer = new StringWriter();
            // A namespace set holding only the empty name drops the xsi/xsd declarations, so the
            // root is written as plain <Control attribute="...">.
            new XmlSerializer(typeof(T)).Serialize(writer, message, new XmlSerializerNamespaces(new[] { System.Xml.XmlQualifiedName.Empty }));
            return writer.ToString();
        }

        public static T FromXml<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }
}
