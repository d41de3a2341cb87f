/*
 * Holds a dotted four-part address as four ushort blocks and gives it ordering, equality, hashing,
 * arithmetic and text forms. Comparisons check the blocks from the first to the last. + and - pack
 * the blocks into one int, shift it, and unpack the low byte of each octet, while ++ and -- carry
 * or borrow one block at a time. GetRangeTo steps from this address to another using < and ++.
 * ToString and the string conversion write the same dotted form that the string constructor reads.
 */
using System;
using System.Collections.Generic;

namespace Zenvirix.Controls.Helper
{
    public struct IPv4Address : IComparable
    {
        /// <summary>
        /// Neither constructor limits a block to 0-255, but ++ and -- carry or borrow at the 256
        /// boundary.
        /// </summary>
        private ushort _block0;
        private ushort _block1;
        private ushort _block2;
        private ushort _block3;

        public IPv4Address(string refAddress)
        {
            // Only the first four dot-separated parts are read, and extra parts are ignored. Fewer
            // than four parts throws IndexOutOfRangeException, and a part that is not a number
            // from 0 to 65535 makes ushort.Parse throw.
            var blocks = refAddress.Split('.');
            _block0 = ushort.Parse(blocks[0]);
            _block1 = ushort.Parse(blocks[1]);
            _block2 = ushort.Parse(blocks[2]);
            _block3 = ushort.Parse(blocks[3]);
        }

        /// <summary>
        /// The parameters numbered 1-4 fill _block0.._block3 in order.
        /// </summary>
        public IPv4Address(ushort block1, ushort block2, ushort block3, ushort block4)
        {
            _block0 = block1;
            _block1 = block2;
            _block2 = block3;
            _block3 = block4;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Null or any other type is compared as the default 0.0.0.0.
            var other = obj is IPv4Address ? (IPv4Address) obj : new IPv4Address();

            return CompareTo(other);
        }

        #endregion

        public int CompareTo(IPv4Address other)
        {
            try
            {
                // If the operator comparison throws, the dotted strings are compared ordinally,
                // and if that also throws, the two are reported equal.
                try
                {
                    if (this == other) return 0;
                    if (this < other) return -1;
                    return 1;
                }
                catch
                {
                    return string.Compare(ToString(), other.ToString(), StringComparison.Ordinal);
                }
            }
            catch
            {
                return 0;
            }
        }

        public static bool operator <(IPv4Address ip1, IPv4Address ip2)
        {
            if (ip1._block0 < ip2._block0)
                return true;
            if (ip1._block0 > ip2._block0)
                return false;
            if (ip1._block1 < ip2._block1)
                return true;
            if (ip1._block1 > ip2._block1)
                return false;
            if (ip1._block2 < ip2._block2)
                return true;
            if (ip1._block2 > ip2._block2)
                return false;
            return ip1._block3 < ip2._block3;
        }

        public static bool operator >(IPv4Address ip1, IPv4Address ip2)
        {
            if (ip1._block0 > ip2._block0)
                return true;
            if (ip1._block0 < ip2._block0)
                return false;
            if (ip1._block1 > ip2._block1)
                return true;
            if (ip1._block1 < ip2._block1)
                return false;
            if (ip1._block2 > ip2._block2)
                return true;
            if (ip1._block2 < ip2._block2)
                return false;
            return ip1._block3 > ip2._block3;
        }

        public static bool operator ==(IPv4Address ip1, IPv4Address ip2)
        {
            return ip1._block0 == ip2._block0 && ip1._block1 == ip2._block1 && ip1._block2 == ip2._block2 &&
                   ip1._block3 == ip2._block3;
        }

        public static bool operator !=(IPv4Address ip1, IPv4Address ip2)
        {
            return !(ip1 == ip2);
        }

        public static IPv4Address operator +(IPv4Address address, int value)
        {
            int ipAddress;
            ipAddress = (address._block0 << 24) | (address._block1 << 16) | (address._block2 << 8) | address._block3;
            ipAddress += value;

            var byte0 = (ushort) ((ipAddress >> 24) & (0xFF));
            var byte1 = (ushort) ((ipAddress >> 16) & (0xFF));
            var byte2 = (ushort) ((ipAddress >> 8) & (0xFF));
            var byte3 = (ushort) ((ipAddress >> 0) & (0xFF));

            return new IPv4Address(byte0, byte1, byte2, byte3);
        }

        public static IPv4Address operator -(IPv4Address address, int value)
        {
            int ipAddress;
            ipAddress = (address._block0 << 24) | (address._block1 << 16) | (address._block2 << 8) | address._block3;
            ipAddress -= value;

            var byte0 = (ushort) ((ipAddress >> 24) & (0xFF));
            var byte1 = (ushort) ((ipAddress >> 16) & (0xFF));
            var byte2 = (ushort) ((ipAddress >> 8) & (0xFF));
            var byte3 = (ushort) ((ipAddress >> 0) & (0xFF));

            return new IPv4Address(byte0, byte1, byte2, byte3);
        }

        public static IPv4Address operator ++(IPv4Address ip1)
        {
            ip1._block3++;
            if (ip1._block3 < 256) return ip1;
            ip1._block3 = 0;
            ip1._block2++;
            if (ip1._block2 < 256) return ip1;
            ip1._block2 = 0;
            ip1._block1++;
            if (ip1._block1 < 256) return ip1;
            ip1._block1 = 0;
            ip1._block0++;
            if (ip1._block0 < 256) return ip1;

            throw new OverflowException("Overflow of IPAddress");
        }

        public static IPv4Address operator --(IPv4Address ip1)
        {
            if (ip1._block3 != 0)
            {
                ip1._block3--;
                return ip1;
            }
            ip1._block3 = 255;
            if (ip1._block2 != 0)
            {
                ip1._block2--;
                return ip1;
            }
            ip1._block2 = 255;

            if (ip1._block1 != 0)
            {
                ip1._block1--;
                return ip1;
            }
            ip1._block1 = 255;
            if (ip1._block0 == 0) throw new OverflowException("Underflow of IPAddress");
            ip1._block0--;
            return ip1;
        }

        /// <summary>
        /// Lets an address be passed wherever a string is expected.
        /// </summary>
        public static implicit operator string(IPv4Address ip1)
        {
            return ip1.ToString();
        }

        internal bool Equals(IPv4Address other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // Only a boxed IPv4Address of exactly this type can be equal.
            if (obj.GetType() != GetType()) return false;
            return Equals((IPv4Address) obj);
        }

        public override int GetHashCode()
        {
            // Hashes all four blocks, so addresses that are equal under == get the same hash.
            return Tuple.Create(_block0, _block1, _block2, _block3).GetHashCode();
        }

        /// <summary>
        /// This is an iterator, so the ArgumentException is raised when enumeration starts, not
        /// when the method is called.
        /// </summary>
        public IEnumerable<IPv4Address> GetRangeTo(IPv4Address toIpAddress)
        {
            var fromIpAddress = this;
            if (toIpAddress < fromIpAddress)
                throw new ArgumentException(string.Format("IPAddress {0} is bigger than {1}", fromIpAddress, toIpAddress));

            for (var ipAddress = fromIpAddress; ipAddress < toIpAddress; ipAddress++)
            {
                yield return ipAddress;
            }
        }

        public override string ToString()
        {
            return $"{_block0}.{_block1}.{_block2}.{_block3}";
        }
    }
}
