// Stand-in for the Simple.DotNMap library: the classes of nmap's XML output (-oX) that DocuBoard
// reads, named after nmap's elements and attributes so that XmlSerializer reads a scan file into
// them. Elements that no caller reads are skipped by the serializer.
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
        /// The host's first address (nmap writes the IP address first); further ones are skipped.
        /// </summary>
        [XmlElement("address")]
        public address address { get; set; }

        /// <summary>
        /// What nmap found for the host: its ports and the operating system guess.
        /// </summary>
        [XmlElement("os", typeof(os))]
        [XmlElement("ports", typeof(ports))]
        public object[] Items { get; set; }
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
