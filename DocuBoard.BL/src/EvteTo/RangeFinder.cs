/*
 * Enumerates IPv4 addresses between two endpoints as dotted strings. GetIPRange turns each
 * endpoint into a host-order number through ipToUint, counts upward, and passes each value through
 * reverseBytesArray so that the IPAddress constructor gets the octets in the order it expects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;

namespace DocuBoard.BL.EvteTo
{
    public class RangeFinder
    {
        /// <summary>
        /// Lazy and inclusive of both ends. Yields nothing when start is above end.
        /// </summary>
        public IEnumerable<string> GetIPRange(IPAddress startIP, IPAddress endIP)
        {
            var sIP = ipToUint(startIP.GetAddressBytes());
            var eIP = ipToUint(endIP.GetAddressBytes());
            while (sIP <= eIP)
            {
                yield return new IPAddress(reverseBytesArray(sIP)).ToString();
                if (sIP == eIP) break;
                sIP++;
            }
        }

        /// <summary>
        /// On a little-endian machine, 0x0A000001 becomes the bytes 01 00 00 0A, which are reversed
        /// to 0A 00 00 01 and read back as 0x0100000A, which IPAddress shows as 10.0.0.1.
        /// </summary>
        private uint reverseBytesArray(uint ip)
        {
            var bytesArray = BitConverter.GetBytes(ip);
            var reversedArray = Enumerable.Reverse(bytesArray);
            return (uint)BitConverter.ToInt32(reversedArray.ToArray(), 0);
        }

        private uint ipToUint(byte[] ipBytes)
        {
            var byteConverter = new ByteConverter();
            uint ipUint = 0;
            int shift = 24; // indicates number of bits left for shifting
            foreach (var ipByteObj in ipBytes)
            {
                if (ipUint == 0)
                {
                    var convert = byteConverter.ConvertTo(ipByteObj, typeof(uint));
                    if (convert != null)
                    {
                        ipUint = (uint)convert << shift;
                    }

                    shift -= 8;
                    continue;
                }
                if (shift >= 8)
                {
                    var convert = byteConverter.ConvertTo(ipByteObj, typeof(uint));
                    if (convert != null)
                    {
                        ipUint += (uint)convert << shift;
                    }
                }
                else
                {
                    var convert = byteConverter.ConvertTo(ipByteObj, typeof(uint));
                    if (convert != null)
                    {
                        ipUint += (uint)convert;
                    }
                }

                shift -= 8;
            }
            return ipUint;
        }
    }
}
