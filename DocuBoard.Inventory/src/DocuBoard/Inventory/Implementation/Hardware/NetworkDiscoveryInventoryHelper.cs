/*
 * Finds live IPv4 hosts by pinging every address in one or more ranges, and records each
 * responder's host name, domain and MAC address. InventoryData gets (start, end) pairs from the
 * caller's range string through ParseIpRange. When that string gives none, GetBaseIP builds one
 * range per local IPv4 address instead. PingNetwork starts one ping task per address. Each task
 * that gets a reply does a reverse DNS lookup, reads the MAC through a Windows ARP call and adds
 * an entry to a list that all tasks share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using Microsoft.VisualBasic;
using DocuBoard.Common.Helper;
using Bradefen.Core.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.Inventory.Implementation.Hardware;

public class NetworkDiscoveryInventoryHelper
{
    /// <summary>
    /// Windows IP Helper call that returns 0 on success; PhyAddrLen goes in as the buffer size and
    /// comes back as the number of bytes written.
    /// </summary>
    [DllImport("iphlpapi.dll", ExactSpelling = true)]
    private static extern int SendARP(int DestIP, int SrcIP, [Out] byte[] pMacAddr, ref int PhyAddrLen);
    
    public async Task<Result<List<AssetManagementNetworkDiscoveryObjectDTO>>> InventoryData(string ipRange, 
        CancellationToken token)
    {
        var results = new List<AssetManagementNetworkDiscoveryObjectDTO>();
        var baseIPsFromRange = ParseIpRange(ipRange);
        // ParseIpRange returns null for blank input or a single address with no ';' or '-', and
        // then the local subnets are scanned instead.
        var baseIPs = baseIPsFromRange ?? GetBaseIP();

        // If there are no ranges, for example on a host with no IPv4 address, an empty list is
        // returned as success and nothing is pinged.
        if (baseIPs.IsNullOrEmpty())
        {
            return Result<List<AssetManagementNetworkDiscoveryObjectDTO>>.AsSuccess(results);
        }

        var localHostResults = await PingNetwork(baseIPs);
       
        results.AddRange(localHostResults);
        return Result<List<AssetManagementNetworkDiscoveryObjectDTO>>.AsSuccess(results);
    }

    private List<(string baseIP, string maxIP)> ParseIpRange(string ipRange)
    {
        if (string.IsNullOrWhiteSpace(ipRange))
        {
            return null;
        }
        
        if (ipRange.Contains(";") || ipRange.Contains("-"))
        {
            var result = new List<(string baseIP, string maxIP)>();
            var ipRangesToHandle = ipRange.Split(';');
            if (ipRangesToHandle.Any(x => x.Contains("-")))
            {
                result.AddRange(ipRangesToHandle.Select(ip => (ip.Split('-').First(), ip.Split('-').Last())));
            }
            else
            {
                result.Add((ipRangesToHandle.First(), ipRangesToHandle.Last()));    
            }
            
            return result;
        }

        return null;
    }

    private async Task<List<AssetManagementNetworkDiscoveryObjectDTO>> PingNetwork(List<(string baseIP, string maxIP)> baseIps)
    {
        var tasks = new List<Task>();
        var networkDiscoveryResults = new List<AssetManagementNetworkDiscoveryObjectDTO>();
        foreach (var baseIpCombination in baseIps)
        {
            int from = Convert.ToInt32(baseIpCombination.baseIP.Split('.').LastOrDefault() ?? "1");
            int to = Convert.ToInt32(baseIpCombination.maxIP.Split('.').LastOrDefault() ?? "255");
            string ipPrefix = string.Join(".", baseIpCombination.baseIP.Split('.').Take(3)) + ".";

            for (int i = from; i <= to; i++)
            {
                var tempIP = ipPrefix + i;
                var ping = new Ping();
                // Tasks from every range add to the same shared list; each addition takes a lock
                // on it.
                tasks.Add(PingAndUpdateAsync(ping, tempIP, networkDiscoveryResults));
            }

            // Every ping of this range has already started; this loop only holds back the next
            // range until fewer than ten tasks are unfinished.
            while (tasks.Count >= 10)
            {
                tasks.RemoveWhere(x =>
                    x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled ||
                    x.Status == TaskStatus.Faulted);
                if (tasks.Count > 0)
                    await Task.WhenAny(tasks);
            }
        }
        
        await Task.WhenAll(tasks);
        return networkDiscoveryResults;
    }

    private async Task PingAndUpdateAsync(Ping ping, string ip, ICollection<AssetManagementNetworkDiscoveryObjectDTO> networkDiscoveryObjects)
        {
            // The timeout is 1250 milliseconds, and this method does not catch an exception thrown
            // by the ping itself.
            PingReply pingResult = await ping.SendPingAsync(ip, 1250);
            if (pingResult.Status == IPStatus.Success)
            {
                AssetManagementNetworkDiscoveryObjectDTO newNetworkDiscoveryObject = new();
                try
                {
                    try
                    {
                        IPHostEntry ipHostEntry = await Dns.GetHostEntryAsync(ip);
                        // "pc1.corp.local" gives HostName "pc1" and Domain "pc1.corp.local".
                        var ipHostIp = ipHostEntry.HostName.Split('.');
                        var deviceName = ipHostIp.FirstOrDefault();
                        var ipDomain = string.Join(".", ipHostIp);
                        newNetworkDiscoveryObject.HostName = deviceName;
                        newNetworkDiscoveryObject.Domain = ipDomain;
                        newNetworkDiscoveryObject.IPv4Address = ip;
                    }
                    catch
                    {
                        // When the reverse lookup fails, the address is used as the host name and
                        // the domain is left empty.
                        newNetworkDiscoveryObject.HostName = ip;
                        newNetworkDiscoveryObject.Domain = "";
                        newNetworkDiscoveryObject.IPv4Address = ip;
                    }

                    // A failed ARP lookup throws, and the empty outer catch then drops the host,
                    // even though it answered the ping.
                    var macAddress = GetMacAddress(ip);
                    newNetworkDiscoveryObject.MacAddress = macAddress;
                    lock (networkDiscoveryObjects)
                    {
                        networkDiscoveryObjects.Add(newNetworkDiscoveryObject);
                    }
                }
                catch
                {
                }
            }
        }
    
    private string GetMacAddress(string ipAddress)
    {
        IPAddress dst = IPAddress.Parse(ipAddress);
        byte[] macAddr = new byte[6];
        int macAddrLen = macAddr.Length;
        // GetAddressBytes returns the octets in network order, and on little-endian Windows
        // BitConverter keeps that byte layout, which is the form SendARP expects. A source of 0
        // leaves the interface unspecified.
        if (SendARP(BitConverter.ToInt32(dst.GetAddressBytes(), 0), 0, macAddr, ref macAddrLen) != 0)
            throw new InvalidOperationException("SendARP failed.");
        // Only the bytes SendARP reports as written are formatted, each as two lowercase hex
        // digits joined by ':', giving for example "00:1a:2b:3c:4d:5e".
        var macAddressParts = new string[macAddrLen];
        for (int index = 0; index < macAddrLen; index++)
        {
            macAddressParts[index] = macAddr[index].ToString("x2");
        }

        return String.Join(":", macAddressParts);
    }

    private List<(string baseIP, string maxIP)> GetBaseIP()
    {
        var hostEntry = Dns.GetHostEntry(Dns.GetHostName()); 
        var results = hostEntry.AddressList
            .Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).Select(ip => ip.ToString().Split('.'))
            .Select(blocks => (blocks[0] + "." + blocks[1] + "." + blocks[2] + ".1",
                blocks[0] + "." + blocks[1] + "." + blocks[2] + ".255")).ToList();
        
        return results;
    }
}
