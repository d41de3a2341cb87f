/*
 * Expands an inclusive range of IPv4 addresses into a list, which the constructor builds once and
 * every enumeration then reads. Each address becomes a 32-bit number, the numbers are counted up
 * from start to end, and each is turned back into an address.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace DocuBoard.BL
{
    public class IPRangeEnumerable : IEnumerable<IPAddress>
    {
        private List<IPAddress> addressList;

        public IPAddress StartAddress { get; private set; }
        public IPAddress EndAddress { get; private set; }

        public IPRangeEnumerable(IPAddress startAddress, IPAddress endAddress)
        {
            StartAddress = startAddress;
            EndAddress = endAddress;

            CreateIpAddressList();
        }

        private void CreateIpAddressList()
        {
            addressList = new List<IPAddress>();
            uint start = IpToUint(StartAddress);
            uint end = IpToUint(EndAddress);

            for (uint ip = start; ip <= end; ip++)
            {
                addressList.Add(UintToIp(ip));
            }
        }

        private uint IpToUint(IPAddress address)
        {
            var addressBytes = address.GetAddressBytes();

            // GetAddressBytes puts the most significant byte first, so reversing it on
            // little-endian hosts lets ToUInt32 read the address as its numeric value.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(addressBytes);
            }

            return BitConverter.ToUInt32(addressBytes, 0);
        }

        private IPAddress UintToIp(uint value)
        {
            byte[] addressBytes = BitConverter.GetBytes(value);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(addressBytes);
            }

            return new IPAddress(addressBytes);
        }

        public IEnumerator<IPAddress> GetEnumerator()
        {
            return addressList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
