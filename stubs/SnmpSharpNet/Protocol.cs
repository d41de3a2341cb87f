// Stand-in for the SnmpSharpNet SNMP library: PDUs, agent parameters, the UDP target and
// SimpleSnmp. It speaks SNMP v1 and v2c (Get, GetNext, GetBulk) over UDP; version 3 (user-based
// security) is refused with an SnmpException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SnmpSharpNet
{
    public enum PduType : byte
    {
        Get = 0xA0,
        GetNext = 0xA1,
        Response = 0xA2,
        Set = 0xA3,
        GetBulk = 0xA5
    }

    /// <summary>
    /// A variable binding: an object identifier with its value.
    /// </summary>
    public class Vb
    {
        public Vb(Oid oid) : this(oid, new Null()) { }

        public Vb(Oid oid, AsnType value)
        {
            Oid = oid;
            Value = value;
        }

        public Oid Oid { get; set; }

        public AsnType Value { get; set; }
    }

    public class VbCollection : IEnumerable<Vb>
    {
        private readonly List<Vb> _items = new List<Vb>();

        public void Add(Oid oid) => _items.Add(new Vb(oid));

        public void Add(Vb vb) => _items.Add(vb);

        public void Clear() => _items.Clear();

        public IEnumerator<Vb> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Pdu
    {
        public Pdu(PduType type)
        {
            Type = type;
        }

        public PduType Type { get; set; }

        /// <summary>
        /// Zero until the first request, which assigns a random id.
        /// </summary>
        public int RequestId { get; set; }

        public int ErrorStatus { get; set; }

        public int ErrorIndex { get; set; }

        /// <summary>
        /// GetBulk sends these in place of the error status and index.
        /// </summary>
        public int NonRepeaters { get; set; }

        public int MaxRepetitions { get; set; } = 10;

        public VbCollection VbList { get; } = new VbCollection();

        public static Pdu GetNextPdu() => new Pdu(PduType.GetNext);

        internal void Encode(List<byte> buffer)
        {
            var content = new List<byte>();
            Ber.Write(content, SnmpConstants.SMI_INTEGER, Ber.SignedContent(RequestId));
            bool bulk = Type == PduType.GetBulk;
            Ber.Write(content, SnmpConstants.SMI_INTEGER, Ber.SignedContent(bulk ? NonRepeaters : ErrorStatus));
            Ber.Write(content, SnmpConstants.SMI_INTEGER, Ber.SignedContent(bulk ? MaxRepetitions : ErrorIndex));
            var bindings = new List<byte>();
            foreach (var vb in VbList)
            {
                var binding = new List<byte>();
                vb.Oid.Encode(binding);
                (vb.Value ?? new Null()).Encode(binding);
                Ber.Write(bindings, SnmpConstants.SMI_SEQUENCE, binding);
            }
            Ber.Write(content, SnmpConstants.SMI_SEQUENCE, bindings);
            Ber.Write(buffer, (byte)Type, content);
        }

        internal static Pdu Decode(byte tag, byte[] content)
        {
            var pdu = new Pdu((PduType)tag);
            int offset = 0;
            pdu.RequestId = (int)Ber.ReadSigned(ReadExpected(content, ref offset, SnmpConstants.SMI_INTEGER));
            pdu.ErrorStatus = (int)Ber.ReadSigned(ReadExpected(content, ref offset, SnmpConstants.SMI_INTEGER));
            pdu.ErrorIndex = (int)Ber.ReadSigned(ReadExpected(content, ref offset, SnmpConstants.SMI_INTEGER));
            byte[] bindings = ReadExpected(content, ref offset, SnmpConstants.SMI_SEQUENCE);
            int bindingOffset = 0;
            while (bindingOffset < bindings.Length)
            {
                byte[] binding = ReadExpected(bindings, ref bindingOffset, SnmpConstants.SMI_SEQUENCE);
                int valueOffset = 0;
                var oid = Oid.FromContent(ReadExpected(binding, ref valueOffset, SnmpConstants.SMI_OBJECTID));
                byte valueTag = Ber.Read(binding, ref valueOffset, out var valueContent);
                pdu.VbList.Add(new Vb(oid, Ber.DecodeValue(valueTag, valueContent)));
            }
            return pdu;
        }

        internal static byte[] ReadExpected(byte[] data, ref int offset, byte expectedTag)
        {
            byte tag = Ber.Read(data, ref offset, out var content);
            if (tag != expectedTag)
                throw new SnmpException($"Unexpected BER tag 0x{tag:x2}, expected 0x{expectedTag:x2}.");
            return content;
        }
    }

    public interface IAgentParameters
    {
        SnmpVersion Version { get; }
    }

    /// <summary>
    /// Community-based parameters for SNMP v1 and v2c.
    /// </summary>
    public class AgentParameters : IAgentParameters
    {
        public AgentParameters(OctetString community) : this(SnmpVersion.Ver1, community) { }

        public AgentParameters(SnmpVersion version, OctetString community)
        {
            Version = version;
            Community = community;
        }

        public SnmpVersion Version { get; set; }

        public OctetString Community { get; set; }
    }

    /// <summary>
    /// User-based security parameters for SNMP v3.
    /// </summary>
    public class SecureAgentParameters : IAgentParameters
    {
        public SnmpVersion Version => SnmpVersion.Ver3;

        public string SecurityName { get; private set; }

        public AuthenticationDigests Authentication { get; private set; }

        public PrivacyProtocols Privacy { get; private set; }

        public void noAuthNoPriv(string securityName)
        {
            SecurityName = securityName;
            Authentication = AuthenticationDigests.None;
            Privacy = PrivacyProtocols.None;
        }

        public void authNoPriv(string securityName, AuthenticationDigests digest, string authenticationSecret)
        {
            noAuthNoPriv(securityName);
            Authentication = digest;
        }

        public void authPriv(string securityName, AuthenticationDigests digest, string authenticationSecret, PrivacyProtocols privacyProtocol, string privacySecret)
        {
            authNoPriv(securityName, digest, authenticationSecret);
            Privacy = privacyProtocol;
        }
    }

    /// <summary>
    /// A decoded SNMP v1/v2c message.
    /// </summary>
    public class SnmpPacket
    {
        public SnmpVersion Version { get; set; }

        public OctetString Community { get; set; }

        public Pdu Pdu { get; set; }

        internal byte[] Encode()
        {
            var content = new List<byte>();
            Ber.Write(content, SnmpConstants.SMI_INTEGER, Ber.SignedContent((int)Version));
            Community.Encode(content);
            Pdu.Encode(content);
            var message = new List<byte>();
            Ber.Write(message, SnmpConstants.SMI_SEQUENCE, content);
            return message.ToArray();
        }

        internal static SnmpPacket Decode(byte[] data)
        {
            int offset = 0;
            byte[] message = Pdu.ReadExpected(data, ref offset, SnmpConstants.SMI_SEQUENCE);
            int messageOffset = 0;
            var packet = new SnmpPacket
            {
                Version = (SnmpVersion)Ber.ReadSigned(Pdu.ReadExpected(message, ref messageOffset, SnmpConstants.SMI_INTEGER)),
                Community = new OctetString(Pdu.ReadExpected(message, ref messageOffset, SnmpConstants.SMI_STRING))
            };
            byte tag = Ber.Read(message, ref messageOffset, out var pduContent);
            packet.Pdu = Pdu.Decode(tag, pduContent);
            return packet;
        }
    }

    /// <summary>
    /// Sends requests to one agent over UDP and waits for the matching response.
    /// </summary>
    public class UdpTarget : IDisposable
    {
        private static readonly Random RequestIds = new Random();
        private UdpClient _client;

        public UdpTarget(IPAddress peer, int port, int timeout, int retry)
        {
            Address = peer;
            Port = port;
            Timeout = timeout;
            Retry = retry;
            _client = new UdpClient(peer.AddressFamily);
        }

        public IPAddress Address { get; }

        public int Port { get; }

        /// <summary>
        /// Milliseconds to wait for each response.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Resends after the first attempt.
        /// </summary>
        public int Retry { get; set; }

        public SnmpPacket Request(Pdu pdu, IAgentParameters parameters)
        {
            if (_client == null)
                throw new ObjectDisposedException(nameof(UdpTarget));
            if (!(parameters is AgentParameters agentParameters))
                throw new SnmpException("SNMP version 3 is not supported.");
            if (agentParameters.Version == SnmpVersion.Ver1 && pdu.Type == PduType.GetBulk)
                throw new SnmpException("GetBulk is not available in SNMP version 1.");

            if (pdu.RequestId == 0)
            {
                lock (RequestIds)
                    pdu.RequestId = RequestIds.Next(1, int.MaxValue);
            }

            var request = new SnmpPacket { Version = agentParameters.Version, Community = agentParameters.Community ?? new OctetString("public"), Pdu = pdu };
            byte[] data = request.Encode();
            var peer = new IPEndPoint(Address, Port);

            for (int attempt = 0; attempt <= Math.Max(0, Retry); attempt++)
            {
                _client.Send(data, data.Length, peer);
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(Timeout);
                while (true)
                {
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        break;
                    _client.Client.ReceiveTimeout = left;
                    byte[] reply;
                    IPEndPoint from = null;
                    try
                    {
                        reply = _client.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        break;
                    }

                    SnmpPacket response;
                    try
                    {
                        response = SnmpPacket.Decode(reply);
                    }
                    catch (SnmpException)
                    {
                        continue;
                    }
                    // Late answers to earlier requests carry other ids and are dropped.
                    if (response.Pdu.Type == PduType.Response && response.Pdu.RequestId == pdu.RequestId)
                        return response;
                }
            }

            throw new SnmpException("Request has reached maximum retries.");
        }

        public void Close()
        {
            _client?.Close();
            _client = null;
        }

        public void Dispose() => Close();
    }

    /// <summary>
    /// One-call SNMP queries against one agent; failures give null instead of an exception.
    /// </summary>
    public class SimpleSnmp
    {
        public SimpleSnmp(string peerName) : this(peerName, "public") { }

        public SimpleSnmp(string peerName, string community)
        {
            PeerName = peerName;
            Community = community;
            try
            {
                PeerIP = (IPAddress)new IpAddress(peerName);
            }
            catch (Exception)
            {
                PeerIP = null;
            }
        }

        public string PeerName { get; }

        public IPAddress PeerIP { get; }

        public int PeerPort { get; set; } = 161;

        public string Community { get; set; }

        public int Timeout { get; set; } = 2000;

        public int Retry { get; set; } = 2;

        public int MaxRepetitions { get; set; } = 50;

        /// <summary>
        /// The peer resolved to an address and a community is set.
        /// </summary>
        public bool Valid => PeerIP != null && !string.IsNullOrEmpty(Community);

        public Dictionary<Oid, AsnType> Get(SnmpVersion version, string[] oidList) => Request(version, PduType.Get, oidList);

        /// <summary>
        /// Null when the agent did not answer, reported an error or the request was invalid.
        /// </summary>
        private Dictionary<Oid, AsnType> Request(SnmpVersion version, PduType type, string[] oidList)
        {
            if (!Valid || oidList == null || oidList.Length == 0)
                return null;
            try
            {
                var pdu = new Pdu(type);
                foreach (string oid in oidList)
                    pdu.VbList.Add(new Oid(oid));
                using (var target = new UdpTarget(PeerIP, PeerPort, Timeout, Retry))
                {
                    var response = target.Request(pdu, new AgentParameters(version, new OctetString(Community)));
                    if (response.Pdu.ErrorStatus != 0)
                        return null;
                    var result = new Dictionary<Oid, AsnType>();
                    // A v2c agent answers an OID it does not hold with noSuchObject/noSuchInstance:
                    // that OID has no value, so it is given as Null.
                    foreach (var vb in response.Pdu.VbList)
                        result[vb.Oid] = version == SnmpVersion.Ver2 && (vb.Value.Type == SnmpConstants.SMI_NOSUCHOBJECT || vb.Value.Type == SnmpConstants.SMI_NOSUCHINSTANCE) ? new Null() : vb.Value;
                    return result;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
