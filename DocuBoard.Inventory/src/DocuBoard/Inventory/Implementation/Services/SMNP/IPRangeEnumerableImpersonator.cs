using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace DocuBoard.Inventory.Implementation.Services.SMNP
{
    /// <summary>
    /// The IPv4 addresses from a start address to an end address, both included; each enumeration
    /// counts them anew.
    /// </summary>
    public class IPRangeEnumerableImpersonator : IEnumerable<IPAddress>
    {
        private readonly uint _start;
        private readonly uint _end;

        public IPRangeEnumerableImpersonator(IPAddress start, IPAddress end)
        {
            _start = ToNumber(start);
            _end = ToNumber(end);
        }

        public IEnumerator<IPAddress> GetEnumerator()
        {
            for (ulong current = _start; current <= _end; current++)
            {
                var value = (uint)current;
                yield return new IPAddress(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static uint ToNumber(IPAddress address)
        {
            byte[] bytes = address.GetAddressBytes();
            return (uint)(bytes[0] << 24 | bytes[1] << 16 | bytes[2] << 8 | bytes[3]);
        }
    }
}
