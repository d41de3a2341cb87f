using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DocuBoard.Tests.Inventory
{
    /// <summary>
    /// A printer's SNMP agent on 127.0.0.1:161 for the tests: answers each Get with the value of
    /// its table (already BER-encoded, tag and content) for the requested OID, and each GetNext or
    /// GetBulk with endOfMibView.
    /// </summary>
    internal sealed class LoopbackSnmpAgent : IDisposable
    {
        private readonly UdpClient _socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 161));
        private readonly Dictionary<string, byte[]> _values;
        private readonly Thread _thread;

        public LoopbackSnmpAgent(Dictionary<string, byte[]> values)
        {
            _values = values;
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public static byte[] Counter32(uint value) => Tlv(0x41, Enumerable.Reverse(BitConverter.GetBytes(value)).SkipWhile(b => b == 0).DefaultIfEmpty((byte)0).ToArray());

        public static byte[] Integer(byte value) => Tlv(0x02, new[] { value });

        public static byte[] Text(string value) => Tlv(0x04, System.Text.Encoding.ASCII.GetBytes(value));

        private void Serve()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] request = _socket.Receive(ref from);
                    byte[] response = Answer(request);
                    _socket.Send(response, response.Length, from);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private byte[] Answer(byte[] request)
        {
            int offset = 0;
            byte[] message = Read(request, ref offset, out _);
            offset = 0;
            Read(message, ref offset, out byte[] version);
            Read(message, ref offset, out byte[] community);
            byte[] pdu = Read(message, ref offset, out byte[] pduTlv);
            offset = 0;
            Read(pdu, ref offset, out byte[] requestId);
            Read(pdu, ref offset, out _);
            Read(pdu, ref offset, out _);
            byte[] bindings = Read(pdu, ref offset, out _);
            offset = 0;
            byte[] binding = Read(bindings, ref offset, out _);
            offset = 0;
            byte[] oid = Read(binding, ref offset, out byte[] oidTlv);

            // A walk (GetNext, GetBulk) ends at once: the table is read by Get only.
            byte[] value = pduTlv[0] != 0xA0 ? new byte[] { 0x82, 0x00 } : _values.TryGetValue(OidText(oid), out byte[] known) ? known : new byte[] { 0x80, 0x00 };
            byte[] answer = Tlv(0xA2, requestId.Concat(new byte[] { 0x02, 0x01, 0x00, 0x02, 0x01, 0x00 })
                .Concat(Tlv(0x30, Tlv(0x30, oidTlv.Concat(value).ToArray()))).ToArray());
            return Tlv(0x30, version.Concat(community).Concat(answer).ToArray());
        }

        /// <summary>
        /// Reads one tag-length-value at <paramref name="offset"/>: returns its content and gives
        /// the whole encoded element in <paramref name="whole"/>.
        /// </summary>
        private static byte[] Read(byte[] data, ref int offset, out byte[] whole)
        {
            int start = offset;
            offset++;
            int length = data[offset++];
            if (length > 0x7F)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | data[offset++];
            }
            byte[] content = data.Skip(offset).Take(length).ToArray();
            offset += length;
            whole = data.Skip(start).Take(offset - start).ToArray();
            return content;
        }

        private static byte[] Tlv(byte tag, byte[] content)
        {
            var encoded = new List<byte> { tag };
            if (content.Length < 0x80)
            {
                encoded.Add((byte)content.Length);
            }
            else
            {
                encoded.Add(0x82);
                encoded.Add((byte)(content.Length >> 8));
                encoded.Add((byte)content.Length);
            }
            encoded.AddRange(content);
            return encoded.ToArray();
        }

        private static string OidText(byte[] content)
        {
            var parts = new List<long> { content[0] / 40, content[0] % 40 };
            long current = 0;
            foreach (byte b in content.Skip(1))
            {
                current = (current << 7) | (b & 0x7F);
                if ((b & 0x80) == 0)
                {
                    parts.Add(current);
                    current = 0;
                }
            }
            return string.Join(".", parts);
        }

        public void Dispose()
        {
            _socket.Close();
            _thread.Join(1000);
        }
    }
}
