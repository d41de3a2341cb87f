// Stand-in for the Simple.DotNMap library: the classes of nmap's XML output (-oX) that DocuBoard
// reads, named after nmap's elements and attributes so that XmlSerializer reads a scan file into
// them. Elements that no caller reads are skipped by the serializer.
using System.Linq;
using System.Xml.Serialization;

namespace Simple.DotNMap
{
    [XmlRoot("nmaprun")]
    public class nmaprun
    {
        /// <summary>
        /// The run's hosts, in file order.
        /// </summary>
        [XmlElement("host", typeof(host))]
        public object[] Items { get; set; }
    }

    public class host
    {
        /// <summary>
        /// What nmap found for the host: its addresses, its ports and the operating system guess.
        /// </summary>
        [XmlElement("address", typeof(address))]
        [XmlElement("ports", typeof(ports))]
        [XmlElement("os", typeof(os))]
        public object[] Items { get; set; }

        /// <summary>
        /// The host's first address.
        /// </summary>
        [XmlIgnore]
        public address address => Items?.OfType<address>().FirstOrDefault();
    }

    public class ports
    {
        [XmlElement("port")]
        public port[] port { get; set; }
    }

    public class port
    {
        [XmlAttribute]
        public string portid { get; set; }

        public state state { get; set; }

        public service service { get; set; }
    }

    public class state
    {
        [XmlAttribute("state")]
        public string state1 { get; set; }
    }

    public class service
    {
        [XmlAttribute]
        public string name { get; set; }
    }

    public class address
    {
        [XmlAttribute]
        public string addr { get; set; }
    }

    public class os
    {
        [XmlElement("osmatch")]
        public osmatch[] osmatch { get; set; }
    }

    public class osmatch
    {
        [XmlAttribute]
        public string name { get; set; }
    }
}
