/*
 * Holds an IPv4 address as four integer blocks that are parsed from dotted text and formatted back
 * to it, for data-contract serialization. Comparison operators order addresses block by block from
 * Block0 to Block3. The increment operator changes the address in place and carries into higher
 * blocks. GetRangeTo uses copies plus the comparison and increment operators to list every address
 * between two endpoints.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.Serialization;

namespace RMM.Agent.Shared.Entities;

/// <summary>
///  Represents an IPv4-address with the four typical IPv4 blocks seperated by '.'
///  e.G. 192.168.2.1
///  255.255.255.255
/// </summary>
[DataContract]
public class IPv4Address
{
    [DataMember]
    public int Block0 {get; set;}
    [DataMember]
    public int Block1 {get; set;}
    [DataMember]
    public int Block2 {get; set;}
    [DataMember]
    public int Block3 {get; set;}

    public IPv4Address()
    {
        
    }

    /// <summary>
    /// Load IPv4 Address from String such as '192.168.2.0'
    /// </summary>
    /// <param name="ipAddress"></param>
    public IPv4Address(string ipAddress)
    {
        // Only the first four parts are read: fewer than four throws IndexOutOfRangeException, and
        // any extra parts are ignored.
        var blocks = ipAddress.Split('.');

        Block0 = int.Parse(blocks[0]);
        Block1 = int.Parse(blocks[1]);
        Block2 = int.Parse(blocks[2]);
        Block3 = int.Parse(blocks[3]);
    }

    protected bool Equals(IPv4Address other)
    {
        return this == other;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != this.GetType()) return false;
        return Equals((IPv4Address)obj);
    }

    /// <summary>
    /// Returns all IPv4Address between this Ip-Address and the given one.
    /// </summary>
    /// <param name="toIpAddress"></param>
    /// <returns></returns>
    public IEnumerable<IPv4Address> GetRangeTo(IPv4Address toIpAddress)
    {
        // This resolves through the implicit string conversion to the string constructor, making
        // an independent copy, so the in-place ++ below never changes this.
        var currentAddress = new IPv4Address(this);

        // As an iterator, this check runs on the first MoveNext, not when GetRangeTo is called.
        if (toIpAddress < currentAddress)
        {
            throw new ArgumentException(
                $"IPAddress {currentAddress} is bigger than {toIpAddress}");
        }

        for (; currentAddress <= toIpAddress; currentAddress++)
        {
            yield return new IPv4Address(currentAddress);
        }
    }

    public override int GetHashCode()
    {
        // Equal addresses XOR to the same value, as Equals requires.
        return Block0 ^ Block1 ^ Block2 ^ Block3;
    }

    public override string ToString()
    {
        return $"{Block0}.{Block1}.{Block2}.{Block3}";
    }

    public static bool operator <(IPv4Address ip1, IPv4Address ip2)
    {
        if (ip1.Block0 < ip2.Block0) return true;
        if (ip1.Block0 > ip2.Block0) return false;
        
        if (ip1.Block1 < ip2.Block1) return true;
        if (ip1.Block1 > ip2.Block1) return false;
        
        if (ip1.Block2 < ip2.Block2) return true;
        if (ip1.Block2 > ip2.Block2) return false;
        
        if (ip1.Block3 < ip2.Block3) return true;
        if (ip1.Block3 > ip2.Block3) return false;

        return false;
    }
    public static bool operator <=(IPv4Address ip1, IPv4Address ip2)
    {
        return ip1 < ip2 || ip1 == ip2;
    }

    public static bool operator >=(IPv4Address ip1, IPv4Address ip2)
    {
        return ip1 > ip2 || ip1 == ip2;
    }

    public static bool operator >(IPv4Address ip1, IPv4Address ip2)
    {
        if (ip1.Block0 > ip2.Block0) return true;
        if (ip1.Block0 < ip2.Block0) return false;
        
        if (ip1.Block1 > ip2.Block1) return true;
        if (ip1.Block1 < ip2.Block1) return false;
        
        if (ip1.Block2 > ip2.Block2) return true;
        if (ip1.Block2 < ip2.Block2) return false;
        
        if (ip1.Block3 > ip2.Block3) return true;
        if (ip1.Block3 < ip2.Block3) return false;

        return false;
    }

    public static bool operator ==(IPv4Address ip1, IPv4Address ip2)
    {
        return ip1.Block0 == ip2.Block0 && ip1.Block1 == ip2.Block1 && ip1.Block2 == ip2.Block2 && ip1.Block3 == ip2.Block3;
    }

    public static bool operator !=(IPv4Address ip1, IPv4Address ip2)
    {
        return !(ip1 == ip2);
    }

    public static IPv4Address operator ++(IPv4Address ip1)
    {
        ip1.Block3++;
        if (ip1.Block3 < 256) return ip1;
        ip1.Block3 = 0;
        
        ip1.Block2++;
        if (ip1.Block2 < 256) return ip1;
        ip1.Block2 = 0;
        
        ip1.Block1++;
        if (ip1.Block1 < 256) return ip1;
        ip1.Block1 = 0;
        
        ip1.Block0++;
        if (ip1.Block0 < 256) return ip1;
        
        throw new OverflowException("Overflow of IPAddress");
    }

    public static implicit operator string(IPv4Address ip1)
    {
        return ip1.ToString();
    }
}
