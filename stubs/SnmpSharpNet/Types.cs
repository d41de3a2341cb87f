// Stand-in for the SnmpSharpNet SNMP library: the SMI value types with their BER encoding, as far
// as DocuBoard's SNMP inventory, printer counters and SNMP checks use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSharpNet
{
    public static class SnmpConstants
    {
        public const byte SMI_INTEGER = 0x02;
        public const byte SMI_STRING = 0x04;
        public const byte SMI_NULL = 0x05;
        public const byte SMI_OBJECTID = 0x06;
        public const byte SMI_SEQUENCE = 0x30;
        public const byte SMI_IPADDRESS = 0x40;
        public const byte SMI_COUNTER32 = 0x41;
        public const byte SMI_GAUGE32 = 0x42;
        public const byte SMI_TIMETICKS = 0x43;
        public const byte SMI_OPAQUE = 0x44;
        public const byte SMI_COUNTER64 = 0x46;
        public const byte SMI_NOSUCHOBJECT = 0x80;
        public const byte SMI_NOSUCHINSTANCE = 0x81;
        public const byte SMI_ENDOFMIBVIEW = 0x82;

        public static string GetTypeName(byte type)
        {
            switch (type)
            {
                case SMI_INTEGER: return "Integer32";
                case SMI_STRING: return "OctetString";
                case SMI_NULL: return "Null";
                case SMI_OBJECTID: return "ObjectId";
                case SMI_SEQUENCE: return "Sequence";
                case SMI_IPADDRESS: return "IPAddress";
                case SMI_COUNTER32: return "Counter32";
                case SMI_GAUGE32: return "Gauge32";
                case SMI_TIMETICKS: return "TimeTicks";
                case SMI_OPAQUE: return "Opaque";
                case SMI_COUNTER64: return "Counter64";
                case SMI_NOSUCHOBJECT: return "NoSuchObject";
                case SMI_NOSUCHINSTANCE: return "NoSuchInstance";
                case SMI_ENDOFMIBVIEW: return "EndOfMibView";
                default: return "Unknown";
            }
        }
    }

    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3
    }

    public enum AuthenticationDigests
    {
        None,
        MD5,
        SHA1
    }

    public enum PrivacyProtocols
    {
        None,
        DES,
        TripleDES,
        AES128,
        AES192,
        AES256
    }

    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message) { }
    }

    /// <summary>
    /// Reading and writing of BER tag-length-value items.
    /// </summary>
    internal static class Ber
    {
        public static void Write(List<byte> buffer, byte tag, IList<byte> content)
        {
            buffer.Add(tag);
            int length = content.Count;
            if (length < 0x80)
            {
                buffer.Add((byte)length);
            }
            else
            {
                var lengthBytes = new List<byte>();
                for (int l = length; l > 0; l >>= 8)
                    lengthBytes.Insert(0, (byte)(l & 0xFF));
                buffer.Add((byte)(0x80 | lengthBytes.Count));
                buffer.AddRange(lengthBytes);
            }
            buffer.AddRange(content);
        }

        public static byte Read(byte[] data, ref int offset, out byte[] content)
        {
            if (offset + 2 > data.Length)
                throw new SnmpException("Truncated BER item.");
            byte tag = data[offset++];
            int length = data[offset++];
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                if (count == 0 || count > 4 || offset + count > data.Length)
                    throw new SnmpException("Invalid BER length.");
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | data[offset++];
            }
            if (length < 0 || offset + length > data.Length)
                throw new SnmpException("Truncated BER item.");
            content = new byte[length];
            Array.Copy(data, offset, content, 0, length);
            offset += length;
            return tag;
        }

        public static byte[] SignedContent(long value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)(value & 0xFF));
                value >>= 8;
            } while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        public static byte[] UnsignedContent(ulong value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)(value & 0xFF));
                value >>= 8;
            } while (value != 0);
            if ((bytes[0] & 0x80) != 0)
                bytes.Insert(0, 0);
            return bytes.ToArray();
        }

        public static long ReadSigned(byte[] content)
        {
            if (content.Length == 0)
                return 0;
            long value = (content[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in content)
                value = (value << 8) | b;
            return value;
        }

        public static ulong ReadUnsigned(byte[] content)
        {
            ulong value = 0;
            foreach (byte b in content)
                value = (value << 8) | b;
            return value;
        }

        public static AsnType DecodeValue(byte tag, byte[] content)
        {
            switch (tag)
            {
                case SnmpConstants.SMI_INTEGER: return new Integer32((int)ReadSigned(content));
                case SnmpConstants.SMI_STRING: return new OctetString(content);
                case SnmpConstants.SMI_NULL: return new Null();
                case SnmpConstants.SMI_OBJECTID: return Oid.FromContent(content);
                case SnmpConstants.SMI_IPADDRESS: return new IpAddress(content);
                case SnmpConstants.SMI_COUNTER32:
                case SnmpConstants.SMI_GAUGE32:
                case SnmpConstants.SMI_TIMETICKS:
                    return new UInteger32(tag, (uint)ReadUnsigned(content));
                case SnmpConstants.SMI_COUNTER64: return new Counter64(ReadUnsigned(content));
                case SnmpConstants.SMI_NOSUCHOBJECT:
                case SnmpConstants.SMI_NOSUCHINSTANCE:
                case SnmpConstants.SMI_ENDOFMIBVIEW:
                    return new Null(tag);
                default: return new OctetString(content) { Type = tag };
            }
        }
    }

    /// <summary>
    /// A value of the SNMP structure of management information.
    /// </summary>
    public abstract class AsnType : ICloneable
    {
        public byte Type { get; protected internal set; }

        internal abstract byte[] Content { get; }

        internal void Encode(List<byte> buffer) => Ber.Write(buffer, Type, Content);

        public virtual object Clone() => MemberwiseClone();
    }

    public class Integer32 : AsnType
    {
        public Integer32(int value)
        {
            Type = SnmpConstants.SMI_INTEGER;
            Value = value;
        }

        public int Value { get; set; }

        internal override byte[] Content => Ber.SignedContent(Value);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Counter32, Gauge32 and TimeTicks: unsigned 32-bit values told apart by their type.
    /// </summary>
    public class UInteger32 : AsnType
    {
        public UInteger32(byte type, uint value)
        {
            Type = type;
            Value = value;
        }

        public uint Value { get; set; }

        internal override byte[] Content => Ber.UnsignedContent(Value);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    public class Counter64 : AsnType
    {
        public Counter64(ulong value)
        {
            Type = SnmpConstants.SMI_COUNTER64;
            Value = value;
        }

        public ulong Value { get; set; }

        internal override byte[] Content => Ber.UnsignedContent(Value);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Null, and the v2 exception values (noSuchObject, noSuchInstance, endOfMibView), which carry
    /// no content either.
    /// </summary>
    public class Null : AsnType
    {
        public Null() : this(SnmpConstants.SMI_NULL) { }

        internal Null(byte type)
        {
            Type = type;
        }

        internal override byte[] Content => new byte[0];

        public override string ToString() => Type == SnmpConstants.SMI_NULL ? "Null" : SnmpConstants.GetTypeName(Type);
    }

    public class OctetString : AsnType
    {
        private byte[] _data;

        public OctetString(string value) : this(Encoding.UTF8.GetBytes(value ?? string.Empty)) { }

        public OctetString(byte[] data)
        {
            Type = SnmpConstants.SMI_STRING;
            _data = data ?? new byte[0];
        }

        public byte[] ToArray() => (byte[])_data.Clone();

        internal override byte[] Content => _data;

        /// <summary>
        /// Printable content is shown as text; other content as hex bytes separated by spaces.
        /// </summary>
        public override string ToString()
        {
            try
            {
                string text = new UTF8Encoding(false, true).GetString(_data).TrimEnd('\0');
                if (text.All(c => !char.IsControl(c) || c == '\r' || c == '\n' || c == '\t'))
                    return text;
            }
            catch (ArgumentException)
            {
            }
            return string.Join(" ", _data.Select(b => b.ToString("x2")));
        }

        public override object Clone() => new OctetString(ToArray()) { Type = Type };
    }

    public class IpAddress : AsnType
    {
        private readonly byte[] _address;

        /// <summary>
        /// Takes a dotted address or a host name, which is resolved to its first IPv4 address.
        /// </summary>
        public IpAddress(string value)
        {
            Type = SnmpConstants.SMI_IPADDRESS;
            if (!IPAddress.TryParse(value, out var address))
                address = Dns.GetHostAddresses(value).First(x => x.AddressFamily == AddressFamily.InterNetwork);
            _address = address.GetAddressBytes();
        }

        internal IpAddress(byte[] address)
        {
            Type = SnmpConstants.SMI_IPADDRESS;
            _address = address;
        }

        internal override byte[] Content => _address;

        public static explicit operator IPAddress(IpAddress address) => new IPAddress(address._address);

        public override string ToString() => string.Join(".", _address);
    }

    public class Oid : AsnType, IComparable<Oid>
    {
        private List<uint> _ids;

        public Oid()
        {
            Type = SnmpConstants.SMI_OBJECTID;
            _ids = new List<uint>();
        }

        public Oid(uint[] ids) : this()
        {
            _ids.AddRange(ids);
        }

        public Oid(string value) : this()
        {
            foreach (var part in (value ?? string.Empty).Trim().Trim('.').Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!uint.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out var id))
                    throw new SnmpException($"Invalid object identifier '{value}'.");
                _ids.Add(id);
            }
        }

        public void Add(int id) => _ids.Add((uint)id);

        public uint[] ToArray() => _ids.ToArray();

        /// <summary>
        /// True when the other identifier lies below this one in the tree.
        /// </summary>
        public bool IsRootOf(Oid leaf)
        {
            if (leaf == null || leaf._ids.Count < _ids.Count)
                return false;
            for (int i = 0; i < _ids.Count; i++)
            {
                if (_ids[i] != leaf._ids[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The identifiers of the leaf after the root, or null when the root is not above it.
        /// </summary>
        public static uint[] GetChildIdentifiers(Oid root, Oid leaf)
        {
            if (root == null || !root.IsRootOf(leaf))
                return null;
            return leaf._ids.Skip(root._ids.Count).ToArray();
        }

        internal override byte[] Content
        {
            get
            {
                var ids = _ids.Count >= 2 ? _ids : new List<uint> { 0, 0 };
                var content = new List<byte>();
                var subIds = new List<uint> { ids[0] * 40 + ids[1] };
                subIds.AddRange(ids.Skip(2));
                foreach (uint id in subIds)
                {
                    var group = new List<byte> { (byte)(id & 0x7F) };
                    for (uint rest = id >> 7; rest != 0; rest >>= 7)
                        group.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                    content.AddRange(group);
                }
                return content.ToArray();
            }
        }

        internal static Oid FromContent(byte[] content)
        {
            var oid = new Oid();
            uint current = 0;
            bool first = true;
            foreach (byte b in content)
            {
                current = (current << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) != 0)
                    continue;
                if (first)
                {
                    uint head = Math.Min(current / 40, 2);
                    oid._ids.Add(head);
                    oid._ids.Add(current - head * 40);
                    first = false;
                }
                else
                {
                    oid._ids.Add(current);
                }
                current = 0;
            }
            return oid;
        }

        public int CompareTo(Oid other)
        {
            if (other == null)
                return 1;
            for (int i = 0; i < Math.Min(_ids.Count, other._ids.Count); i++)
            {
                if (_ids[i] != other._ids[i])
                    return _ids[i].CompareTo(other._ids[i]);
            }
            return _ids.Count.CompareTo(other._ids.Count);
        }

        public override bool Equals(object obj) => obj is Oid other && CompareTo(other) == 0;

        public override int GetHashCode() => _ids.Aggregate(17, (hash, id) => unchecked(hash * 31 + (int)id));

        public override string ToString() => string.Join(".", _ids);

        public override object Clone() => new Oid(ToArray());
    }
}
