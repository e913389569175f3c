using System.Xml.Serialization;

namespace GalmeTia.Models.JsonBeans.MyRestClientBeans
{
    // The OM phone switch speaks small XML messages over HTTP:
    //   to the switch, posted to http://{OMIP}/:
    //     <Control attribute="Connect"><ext id="01"/><outer to="13800000000"/></Control>  ring the extension, then dial out
    //     <Control attribute="Clear"><ext id="01"/></Control>                              clear the extension's call
    //   its answer: <Response attribute="Connect" result="OK"/> (result: OK, Busy, ...)
    //   from the switch, posted to /OM/Event:
    //     <Event attribute="INCOMING"><outer from="13800000000"/></Event>                 an incoming call
    //     <Event attribute="BYE"><outer from="13800000000" begin="20261214120000" seconds="35"/></Event>  a call ended (seconds 0: not answered)
    //   the app's answer: <Transfer attribute="Accept"/> or <Transfer attribute="Refuse"/>

    [XmlRoot("Control")]
    public class OmControl
    {
        [XmlAttribute("attribute")] public string Attribute { get; set; }
        [XmlElement("ext")] public OmExt Ext { get; set; }
        [XmlElement("outer")] public OmOuter Outer { get; set; }
    }

    [XmlRoot("Event")]
    public class OmEvent
    {
        [XmlAttribute("attribute")] public string Attribute { get; set; }
        [XmlElement("outer")] public OmOuter Outer { get; set; }
    }

    [XmlRoot("Response")]
    public class OmResponse
    {
        [XmlAttribute("attribute")] public string Attribute { get; set; }
        [XmlAttribute("result")] public string Result { get; set; }
    }

    [XmlRoot("Transfer")]
    public class OmTransfer
    {
        [XmlAttribute("attribute")] public string Attribute { get; set; }
    }

    public class OmExt
    {
        [XmlAttribute("id")] public string Id { get; set; }
    }

    public class OmOuter
    {
        [XmlAttribute("to")] public string To { get; set; }
        [XmlAttribute("from")] public string From { get; set; }
        [XmlAttribute("begin")] public string Begin { get; set; }
        [XmlAttribute("seconds")] public string Seconds { get; set; }
    }
}
