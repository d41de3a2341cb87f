/*
 * Queries one network device over SNMP through SnmpSharpNet and builds an
 * AssetManagementSnmpArpNetworkMapDeviceDTO describing it. GetDeviceDetail is the entry point. It
 * probes whether the device is a switch or a printer, reads its description and name, then walks
 * several tables to fill interface addresses, route destinations and connected addresses. Each
 * query opens its own UdpTarget on port 161 with the caller's community string and SnmpVersion, so
 * no per-device state is kept between calls. The table walks split each returned OID into a column
 * number and a row key, group the values per row, and only then map the rows to DTOs. Failures are
 * mostly logged or wrapped in a Result, so callers usually get partial data rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Implementation.Services.SMNP;
using SnmpSharpNet;

namespace DocuBoard.Inventory.Implementation.Services.SMNP
{
    /// <summary>
    /// Holds only the logger and a TelenetHelper built from it. Every query method creates and
    /// disposes its own SNMP session, so one instance can be used for several devices in turn.
    /// </summary>
    public class SNMPHelper
    {
        private readonly global::DocuBoard.Inventory.Interfaces.IInventoryLogger _logger;
        private readonly TelenetHelper _telenetHelper;

        public SNMPHelper(global::DocuBoard.Inventory.Interfaces.IInventoryLogger logger)
        {
            _logger = logger;
            // The TelenetHelper gets the same logger, so both report through one logging
            // interface.
            _telenetHelper = new TelenetHelper(_logger);
        }

        /// <summary>
        /// Runs the probes in a fixed order on one DTO and returns AsSuccess even when a step
        /// throws, because the catch only logs. IsActive is set by GetDeviceBasicDetail and again
        /// at the end. It stays unset only when the run fails before GetDeviceBasicDetail returns.
        /// </summary>
        public async Task<Result<AssetManagementSnmpArpNetworkMapDeviceDTO>> GetDeviceDetail(IPAddressInfoImpersonator ipAddressInfo, SnmpVersion snmpVersion)
        {
            var assetManagementSnmpArpNetworkMapDeviceDetailDto = new AssetManagementSnmpArpNetworkMapDeviceDTO();
            try
            {
                assetManagementSnmpArpNetworkMapDeviceDetailDto.IpAddress = ipAddressInfo.IpAddress;

                _logger.Debug("Begin IsSwitch");
                // The printer probe runs only when this check does not succeed, so a device that
                // answers either switch OID is never flagged as a printer. Request errors inside
                // IsSwitch come back as a Result rather than being thrown, so they do not abort
                // this method.
                var isSwitch = await IsSwitch(ipAddressInfo, snmpVersion);
                if (isSwitch.IsSuccess)
                {
                    assetManagementSnmpArpNetworkMapDeviceDetailDto.IsSwitch = true;
                }
                else
                {
                    _logger.Debug("Begin IsPrinter");
                    var isPrinter = await IsPrinter(ipAddressInfo, snmpVersion);
                    if (isPrinter.IsSuccess)
                    {
                        assetManagementSnmpArpNetworkMapDeviceDetailDto.IsPrinter = true;
                    }
                }

                _logger.Debug("Begin GetDeviceBasicDetail");
                // GetDeviceBasicDetail fills and returns the same DTO it is given, so the
                // reassignment keeps the switch and printer flags. It reads the agent address from
                // the DTO, which is why IpAddress is set first.
                var basicDetail = await GetDeviceBasicDetail(assetManagementSnmpArpNetworkMapDeviceDetailDto, ipAddressInfo.Community, snmpVersion);
                if (basicDetail.IsSuccess)
                {
                    assetManagementSnmpArpNetworkMapDeviceDetailDto = basicDetail.Data;
                }

                _logger.Debug("Begin GetDeviceInterfaceIps");
                // This call is not wrapped in a Result. It catches its own errors and always
                // returns the DTO with SnmpArpInterfaceIpMaps set, possibly to an empty list.
                assetManagementSnmpArpNetworkMapDeviceDetailDto = await GetDeviceInterfaceIps(assetManagementSnmpArpNetworkMapDeviceDetailDto, ipAddressInfo.Community, snmpVersion);
                // The routing and connected-address walks take the community and address in this
                // separate value object.
                var snmpvalue = new SNMPValueImpersonator()
                {
                    CommunityString = ipAddressInfo.Community,
                    IpAddress = ipAddressInfo.IpAddress
                };

                _logger.Debug("Begin GetSnmpRoutingTable");
                var routingTable = await GetSnmpRoutingTable(snmpvalue, snmpVersion);
                assetManagementSnmpArpNetworkMapDeviceDetailDto.SnmpArpSegmentMaps = routingTable.Where(f => f.RoutingDestination != "0.0.0.0" && f.RoutingDestination != "127.0.0.0" && f.RoutingDestination != "127.0.0.1").Select(f => new AssetManagementSnmpArpSegmentMapDTO()
                {
                    SegmentMapName = f.RoutingDestination,
                }).ToList();

                _logger.Debug("Begin GetConnectedIps");
                // GetConnectedIps returns an already completed task, so its network work runs
                // synchronously before this await. Its devices carry only IpAddress and IsActive.
                assetManagementSnmpArpNetworkMapDeviceDetailDto.ConnectedSnmpArpNetworkMapDeviceDetails = await GetConnectedIps(snmpvalue, snmpVersion);
                assetManagementSnmpArpNetworkMapDeviceDetailDto.IsActive = true;
            }
            catch (Exception ex)
            {
                // The stack trace is used as the log message, and the partly filled DTO is still
                // returned below as a success.
                _logger.Fatal(ex.StackTrace, ex);
            }

            return Result<AssetManagementSnmpArpNetworkMapDeviceDTO>.AsSuccess(assetManagementSnmpArpNetworkMapDeviceDetailDto);
        }

        /// <summary>
        /// Sends one Get per OID, in list order, on a session with a 100 ms timeout and one retry.
        /// A non-zero ErrorStatus skips that OID rather than ending the probe. Any exception, such
        /// as a timeout on an unreachable host, is returned through Result.FromException instead of
        /// being thrown.
        /// </summary>
        public async Task<Result<bool>> IsSwitch(IPAddressInfoImpersonator ipAddressInfo, SnmpVersion snmpVersion)
        {
            var isSwitch = false;
            try
            {
                OctetString community = new OctetString(ipAddressInfo.Community);
                AgentParameters param = new AgentParameters(community)
                {
                    Version = snmpVersion,
                };
                IpAddress agent = new IpAddress(ipAddressInfo.IpAddress);
                List<Oid> oidList = new List<Oid>
                {
                    new Oid("1.3.6.1.3.94.1.1.0"),
                    new Oid("1.3.6.1.2.1.17.1.2.0"),
                };

                // Port 161 is the standard SNMP agent port. The using block disposes the target
                // even when a break leaves the loop early.
                using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 100, 1))
                {
                    foreach (Oid oid in oidList)
                    {
                        Pdu pdu = new Pdu(PduType.Get);
                        pdu.VbList.Clear();
                        pdu.VbList.Add(oid);

                        // Task.Run moves the blocking Request call off the calling thread so the
                        // method can await it.
                        SnmpPacket result = await Task.Run(() => target.Request(pdu, param));

                        if (result.Pdu.ErrorStatus == 0)
                        {
                            foreach (Vb v in result.Pdu.VbList)
                            {
                                // A value for either OID counts as evidence of a switch. The
                                // first hit stops both loops.
                                isSwitch = HasValue(v);
                                if (isSwitch)
                                {
                                    break;
                                }
                            }
                        }

                        if (isSwitch)
                        {
                            break;
                        }
                    }
                }

                return isSwitch ? Result<bool>.AsSuccess(true) : Result<bool>.AsError("Not a switch");
            }
            catch (Exception ex)
            {
                return Result<bool>.FromException(ex);
            }
        }

        public async Task<Result<bool>> IsPrinter(IPAddressInfoImpersonator ipAddressInfo, SnmpVersion snmpVersion)
        {
            try
            {
                OctetString community = new OctetString(ipAddressInfo.Community);
                AgentParameters param = new AgentParameters(community)
                {
                    Version = snmpVersion
                };

                IpAddress agent = new IpAddress(ipAddressInfo.IpAddress);
                Oid oid = new Oid("1.3.6.1.2.1.43.5.1.1.16.1");

                using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 100, 1))
                {
                    Pdu pdu = new Pdu(PduType.Get);
                    pdu.VbList.Clear();
                    pdu.VbList.Add(oid);

                    SnmpPacket result = await Task.Run(() => target.Request(pdu, param));

                    if (result.Pdu.ErrorStatus == 0)
                    {
                        if (result.Pdu.VbList.Any(HasValue))
                        {
                            return true;
                        }
                    }

                    // The same PDU is reused for the second request after its varbind list is
                    // cleared, so only the new OID is requested.
                    pdu.VbList.Clear();
                    oid = new Oid("1.3.6.1.4.1.2699.1.2.1.3.1.1.4.1.2");
                    pdu.VbList.Add(oid);

                    result = await Task.Run(() => target.Request(pdu, param));

                    if (result.Pdu.ErrorStatus == 0)
                    {
                        if (result.Pdu.VbList.Any(v => v?.Value != null && v.Value.ToString().ToLower().StartsWith("lpr://")))
                        {
                            return true;
                        }
                    }
                }

                return Result<bool>.AsError("Not a printer");
            }
            catch (Exception e)
            {
                return Result<bool>.FromException(e);
            }
        }

        /// <summary>
        /// Whether the agent gave a value for the OID: a v2c agent answers an OID it lacks with
        /// noSuchObject/noSuchInstance, which is no value.
        /// </summary>
        private static bool HasValue(Vb v)
        {
            // A null varbind or a null value returns false before the Type checks are reached.
            return v?.Value != null && v.Value.Type != SnmpConstants.SMI_NOSUCHOBJECT && v.Value.Type != SnmpConstants.SMI_NOSUCHINSTANCE;
        }

        /// <summary>
        /// Reads two scalar OIDs into the given DTO, and the dictionary key picks which field each
        /// value goes to. Each OID has its own try, so a failed description read does not stop the
        /// name read. The method always returns AsSuccess, but exceptions from creating the session
        /// or from the DNS lookup itself are not caught here.
        /// </summary>
        public async Task<Result<AssetManagementSnmpArpNetworkMapDeviceDTO>> GetDeviceBasicDetail(AssetManagementSnmpArpNetworkMapDeviceDTO assetManagementSnmpArpNetworkMapDeviceDetailDto, string communityString, SnmpVersion snmpVersion)
        {
            OctetString community = new OctetString(communityString);

            AgentParameters param = new AgentParameters(community)
            {
                Version = snmpVersion,
            };

            // The agent address comes from the DTO, so the caller must set IpAddress before
            // calling.
            IpAddress agent = new IpAddress(assetManagementSnmpArpNetworkMapDeviceDetailDto.IpAddress);

            var oidList = new Dictionary<int, Oid>
            {
                {1, new Oid("1.3.6.1.2.1.1.1.0")}, //SysDescription
                {2, new Oid("1.3.6.1.2.1.1.5.0")} // SysName
            };

            using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 100, 1))
            {
                foreach (var oid in oidList)
                {
                    try
                    {
                        Pdu pdu = new Pdu(PduType.Get);
                        pdu.VbList.Clear();
                        pdu.VbList.Add(oid.Value);

                        SnmpPacket result = await Task.Run(() => target.Request(pdu, param));

                        if (result.Pdu.ErrorStatus == 0)
                        {
                            foreach (Vb v in result.Pdu.VbList)
                            {
                                if (v?.Value != null)
                                {
                                    // The key, not the OID string, selects the field. A new OID
                                    // needs both a new key and a matching case, or its value is
                                    // ignored.
                                    switch (oid.Key)
                                    {
                                        case 1:
                                            assetManagementSnmpArpNetworkMapDeviceDetailDto.NetworkMapDescription = Convert.ToString(v.Value);
                                            break;
                                        case 2:
                                            assetManagementSnmpArpNetworkMapDeviceDetailDto.NetworkMapName = Convert.ToString(v.Value);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Only an exception on the name request, not a non-zero ErrorStatus,
                        // triggers this fallback: a reverse DNS lookup of the IP supplies
                        // NetworkMapName. An exception while reading the description is swallowed
                        // with no fallback.
                        if (oid.Value.ToString() == "1.3.6.1.2.1.1.5.0")
                        {
                            var hostMame = await Task.Run(() => Dns.GetHostEntry(assetManagementSnmpArpNetworkMapDeviceDetailDto.IpAddress));
                            assetManagementSnmpArpNetworkMapDeviceDetailDto.NetworkMapName = hostMame.HostName;
                        }
                    }
                }
            }

            assetManagementSnmpArpNetworkMapDeviceDetailDto.IsActive = true;
            return Result<AssetManagementSnmpArpNetworkMapDeviceDTO>.AsSuccess(assetManagementSnmpArpNetworkMapDeviceDetailDto);
        }

        /// <summary>
        /// Walks one table column with repeated GetNext requests, feeding each returned OID back as
        /// the next starting point. The walk stops on a non-zero ErrorStatus, an endOfMibView
        /// value, or the first OID outside the column's subtree. The three excluded addresses are
        /// not stored, but they still advance the walk. An exception ends the walk and is logged at
        /// Error level, and the addresses gathered so far are still stored on the DTO.
        /// </summary>
        public async Task<AssetManagementSnmpArpNetworkMapDeviceDTO> GetDeviceInterfaceIps(AssetManagementSnmpArpNetworkMapDeviceDTO assetManagementSnmpArpNetworkMapDeviceDetailDto, string communityString, SnmpVersion snmpVersion)
        {
            IList<AssetManagementSnmpArpInterfaceIpMapDTO> interfaceIps = new List<AssetManagementSnmpArpInterfaceIpMapDTO>();

            OctetString community = new OctetString(communityString);

            AgentParameters param = new AgentParameters(community)
            {
                Version = snmpVersion
            };

            IpAddress agent = new IpAddress(assetManagementSnmpArpNetworkMapDeviceDetailDto.IpAddress);

            try
            {
                using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 100, 1))
                {
                    Oid startOid = new Oid("1.3.6.1.2.1.4.20.1.1");
                    // The cursor is cloned so that moving curOid never changes startOid, which
                    // stays the fixed root for the IsRootOf check.
                    Oid curOid = (Oid)startOid.Clone();
                    Pdu nextPdu = Pdu.GetNextPdu();

                    while (curOid != null)
                    {
                        // Whenever the PDU already carries an id, the id is bumped by one before
                        // each send, so successive requests do not reuse it.
                        if (nextPdu.RequestId != 0)
                        {
                            nextPdu.RequestId += 1;
                        }

                        nextPdu.VbList.Clear();
                        nextPdu.VbList.Add(curOid);

                        SnmpPacket result = await Task.Run(() => target.Request(nextPdu, param));
                        if (result != null)
                        {
                            if (result.Pdu.ErrorStatus != 0)
                            {
                                curOid = null;
                            }
                            else
                            {
                                foreach (Vb v in result.Pdu.VbList)
                                {
                                    // A GetNext past the end of the column returns the agent's
                                    // next object, which fails IsRootOf and ends the walk.
                                    if (v.Value.Type != SnmpConstants.SMI_ENDOFMIBVIEW && startOid.IsRootOf(v.Oid))
                                    {
                                        var ipValue = Convert.ToString(v.Value);
                                        if (ipValue != "0.0.0.0" && ipValue != "127.0.0.0" && ipValue != "127.0.0.1")
                                        {
                                            var interfaceIp = new AssetManagementSnmpArpInterfaceIpMapDTO
                                            {
                                                InterfaceIpMapName = Convert.ToString(v.Value),
                                                IsActive = true
                                            };
                                            interfaceIps.Add(interfaceIp);
                                        }

                                        // Only an accepted varbind moves the cursor forward.
                                        curOid = v.Oid;
                                    }
                                    else
                                    {
                                        curOid = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }

            assetManagementSnmpArpNetworkMapDeviceDetailDto.SnmpArpInterfaceIpMaps = interfaceIps;
            return assetManagementSnmpArpNetworkMapDeviceDetailDto;
        }

        /// <summary>
        /// Walks every column of the table entry under the start OID with a 2000 ms timeout and one
        /// retry. It keeps only rows that have columns 1, 11, 7 and 12, mapped to destination,
        /// subnet, gateway and metric. A request exception or a non-zero ErrorStatus returns the
        /// list at once. Rows are only converted after the walk, so that list is still empty at
        /// that point. Other exceptions are logged as Fatal and the list is returned as it stands.
        /// </summary>
        public async Task<IList<AssetManagementSnmpArpRoutingDTO>> GetSnmpRoutingTable(SNMPValueImpersonator snmpvalue, SnmpVersion snmpVersion)
        {
            var routingTableList = new List<AssetManagementSnmpArpRoutingDTO>();
            var result = new Dictionary<string, Dictionary<uint, AsnType>>();
            var tableColumns = new List<uint>();

            OctetString community = new OctetString(snmpvalue.CommunityString);

            AgentParameters param = new AgentParameters(community)
            {
                Version = snmpVersion,
            };

            IpAddress agent = new IpAddress(snmpvalue.IpAddress);

            try
            {
                using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 2000, 1))
                {
                    Oid startOid = new Oid("1.3.6.1.2.1.4.21");
                    // Appending 1 makes the root the table's entry OID, so every OID returned
                    // below it has the form entry.column.rowIndex.
                    startOid.Add(1);
                    Pdu pdu = new Pdu(PduType.GetNext);
                    // GetBulk does not exist in SNMPv1, so only Ver2 uses it, and every other
                    // version uses GetNext. With MaxRepetitions 100, one bulk reply can carry up
                    // to 100 varbinds.
                    if (snmpVersion == SnmpVersion.Ver2)
                    {
                        pdu = new Pdu(PduType.GetBulk);
                    }

                    pdu.VbList.Add(startOid);
                    pdu.NonRepeaters = 0;
                    pdu.MaxRepetitions = 100;
                    Oid curOid = (Oid)startOid.Clone();

                    // The loop runs while the cursor stays under the entry and ends once a reply
                    // contains an OID past the table.
                    while (startOid.IsRootOf(curOid))
                    {
                        SnmpPacket request = null;
                        try
                        {
                            request = await Task.Run(() => target.Request(pdu, param));
                        }
                        catch (Exception) //Timeout
                        {
                            // Any exception from Request lands here, not only a timeout.
                            target.Close();
                            return routingTableList;
                        }

                        if (request.Pdu.ErrorStatus != 0)
                        {
                            target.Close();
                            return routingTableList;
                        }

                        foreach (Vb v in request.Pdu.VbList)
                        {
                            // The cursor is set before the subtree test, so the first out-of-table
                            // OID both breaks this loop and ends the while.
                            curOid = (Oid)v.Oid.Clone();
                            if (!startOid.IsRootOf(v.Oid))
                            {
                                break;
                            }

                            // Example: for a varbind 1.3.6.1.2.1.4.21.1.7.10.0.0.0, tail is [7,
                            // 10, 0, 0, 0]. That gives column 7 and row key 10.0.0.0.
                            uint[] tail = Oid.GetChildIdentifiers(startOid, v.Oid);
                            uint[] rowIdentifier = new uint[tail.Length - 1];
                            Array.Copy(tail, 1, rowIdentifier, 0, tail.Length - 1);

                            string rowInstanceName = InstanceToString(rowIdentifier);

                            uint columnIdentifier = tail[0];
                            if (!tableColumns.Contains(columnIdentifier))
                            {
                                tableColumns.Add(columnIdentifier);
                            }

                            // Values are cloned and grouped by row key, so each row ends up with
                            // one entry per column seen. A repeated column for the same row
                            // overwrites the earlier value.
                            if (result.ContainsKey(rowInstanceName))
                            {
                                result[rowInstanceName][columnIdentifier] = (AsnType)v.Value.Clone();
                            }
                            else
                            {
                                result[rowInstanceName] = new Dictionary<uint, AsnType>();
                                result[rowInstanceName][columnIdentifier] = (AsnType)v.Value.Clone();
                            }
                        }

                        // The next request starts from the last OID received. For GetBulk, that
                        // continues after the whole batch.
                        if (startOid.IsRootOf((Oid)curOid))
                        {
                            pdu.VbList.Clear();
                            pdu.VbList.Add((Oid)curOid);
                            pdu.NonRepeaters = 0;
                            pdu.MaxRepetitions = 100;
                        }
                    }

                    target.Close();
                    if (result.Count > 0)
                    {
                        // Rows missing any of the four columns are dropped, and each kept value's
                        // ToString becomes the DTO text.
                        routingTableList.AddRange(result.Where(kvp => kvp.Value.ContainsKey(1) && kvp.Value.ContainsKey(11) && kvp.Value.ContainsKey(7) && kvp.Value.ContainsKey(12)).Select(kvp => new AssetManagementSnmpArpRoutingDTO
                        {
                            RoutingDestination = kvp.Value[1].ToString(),
                            RoutingSubnet = kvp.Value[11].ToString(),
                            Gateway = kvp.Value[7].ToString(),
                            RoutingMetric = kvp.Value[12].ToString(),
                            IsActive = true
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex.StackTrace, ex);
            }

            return routingTableList;
        }

        /// <summary>
        /// Joins the numbers with dots, for example [192, 168, 1, 0] gives 192.168.1.0. An empty
        /// array gives an empty string.
        /// </summary>
        private string InstanceToString(uint[] instance)
        {
            var returnString = new StringBuilder();
            foreach (uint i in instance)
            {
                if (returnString.Length == 0)
                {
                    returnString.Append(i);
                }
                else
                {
                    returnString.AppendFormat(".{0}", i);
                }
            }

            return returnString.ToString();
        }

        /// <summary>
        /// Performs the same walk as GetSnmpRoutingTable on a different entry OID. It calls Request
        /// directly and returns Task.FromResult, so every network wait blocks the caller's thread.
        /// Each row yields one device from its column 3 value. A timeout or error status returns
        /// the list while it is still empty.
        /// </summary>
        private Task<IList<AssetManagementSnmpArpNetworkMapDeviceDTO>> GetConnectedIps(SNMPValueImpersonator snmpvalue, SnmpVersion snmpVersion)
        {
            IList<AssetManagementSnmpArpNetworkMapDeviceDTO> connectedIps = new List<AssetManagementSnmpArpNetworkMapDeviceDTO>();
            var result = new Dictionary<string, Dictionary<uint, AsnType>>();
            var tableColumns = new List<uint>();

            OctetString community = new OctetString(snmpvalue.CommunityString);

            AgentParameters param = new AgentParameters(community)
            {
                Version = snmpVersion,
            };

            IpAddress agent = new IpAddress(snmpvalue.IpAddress);

            try
            {
                using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 2000, 1))
                {
                    Oid startOid = new Oid("1.3.6.1.2.1.4.22");
                    startOid.Add(1);
                    Pdu pdu = new Pdu(PduType.GetNext);
                    if (snmpVersion == SnmpVersion.Ver2)
                    {
                        pdu = new Pdu(PduType.GetBulk);
                    }

                    pdu.VbList.Add(startOid);
                    pdu.NonRepeaters = 0;
                    pdu.MaxRepetitions = 100;
                    Oid curOid = (Oid)startOid.Clone();

                    while (startOid.IsRootOf(curOid))
                    {
                        SnmpPacket request = null;
                        try
                        {
                            request = target.Request(pdu, param);
                        }
                        catch (Exception) //Timeout
                        {
                            target.Close();
                            return Task.FromResult(connectedIps);
                        }

                        if (request.Pdu.ErrorStatus != 0)
                        {
                            target.Close();
                            return Task.FromResult(connectedIps);
                        }

                        foreach (Vb v in request.Pdu.VbList)
                        {
                            curOid = (Oid)v.Oid.Clone();
                            if (!startOid.IsRootOf(v.Oid))
                            {
                                break;
                            }

                            uint[] tail = Oid.GetChildIdentifiers(startOid, v.Oid);
                            uint[] rowIdentifier = new uint[tail.Length - 1];
                            Array.Copy(tail, 1, rowIdentifier, 0, tail.Length - 1);

                            string rowInstanceName = InstanceToString(rowIdentifier);

                            uint columnIdentifier = tail[0];
                            if (!tableColumns.Contains(columnIdentifier))
                            {
                                tableColumns.Add(columnIdentifier);
                            }

                            if (result.ContainsKey(rowInstanceName))
                            {
                                result[rowInstanceName][columnIdentifier] = (AsnType)v.Value.Clone();
                            }
                            else
                            {
                                result[rowInstanceName] = new Dictionary<uint, AsnType>();
                                result[rowInstanceName][columnIdentifier] = (AsnType)v.Value.Clone();
                            }
                        }

                        if (startOid.IsRootOf((Oid)curOid))
                        {
                            pdu.VbList.Clear();
                            pdu.VbList.Add((Oid)curOid);
                            pdu.NonRepeaters = 0;
                            pdu.MaxRepetitions = 100;
                        }
                    }

                    target.Close();

                    if (result.Count > 0)
                    {
                        foreach (var device in result)
                        {
                            var newDevice = new AssetManagementSnmpArpNetworkMapDeviceDTO();
                            // Indexing column 3 throws KeyNotFoundException when a row lacks it.
                            // The catch below then logs the exception and returns the devices
                            // added before that row.
                            newDevice.IpAddress = device.Value[3].ToString();
                            newDevice.IsActive = true;
                            connectedIps.Add(newDevice);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex.StackTrace, ex);
            }

            return Task.FromResult(connectedIps);
        }

        /// <summary>
        /// Walks the same entry OID as GetConnectedIps and keeps three columns per row: 2 as
        /// MacAddress, 3 as IpAddress, and 4 as the entry type. GetDeviceDetail does not call it.
        /// Exceptions, including a row missing column 2, 3 or 4, are logged as Fatal, and the
        /// entries already added are returned.
        /// </summary>
        public async Task<IList<AssetManagementSnmpArpAppCacheDTO>> GetSnmpArpAppCache(SNMPValueImpersonator snmpvalue, SnmpVersion snmpVersion)
        {
            var snmpArpCacheList = new List<AssetManagementSnmpArpAppCacheDTO>();
            var result = new Dictionary<string, Dictionary<uint, AsnType>>();
            var tableColumns = new List<uint>();

            OctetString community = new OctetString(snmpvalue.CommunityString);

            AgentParameters param = new AgentParameters(community)
            {
                Version = snmpVersion,
            };

            IpAddress agent = new IpAddress(snmpvalue.IpAddress);

            try
            {
                using (UdpTarget target = new UdpTarget((IPAddress)agent, 161, 2000, 1))
                {
                    Oid startOid = new Oid("1.3.6.1.2.1.4.22");
                    startOid.Add(1);
                    Pdu pdu = new Pdu(PduType.GetNext);
                    if (snmpVersion == SnmpVersion.Ver2)
                    {
                        pdu = new Pdu(PduType.GetBulk);
                    }

                    pdu.VbList.Add(startOid);
                    pdu.NonRepeaters = 0;
                    pdu.MaxRepetitions = 100;
                    Oid curOid = (Oid)startOid.Clone();

                    while (startOid.IsRootOf(curOid))
                    {
                        SnmpPacket request = null;
                        try
                        {
                            request = await Task.Run(() => target.Request(pdu, param));
                        }
                        catch (Exception) //Timeout
                        {
                            target.Close();
                            return snmpArpCacheList;
                        }

                        if (request.Pdu.ErrorStatus != 0)
                        {
                            target.Close();
                            return snmpArpCacheList;
                        }

                        foreach (Vb v in request.Pdu.VbList)
                        {
                            curOid = (Oid)v.Oid.Clone();
                            if (!startOid.IsRootOf(v.Oid))
                            {
                                break;
                            }

                            uint[] tail = Oid.GetChildIdentifiers(startOid, v.Oid);
                            uint[] rowIdentifier = new uint[tail.Length - 1];
                            Array.Copy(tail, 1, rowIdentifier, 0, tail.Length - 1);

                            string rowInstanceName = InstanceToString(rowIdentifier);

                            uint columnIdentifier = tail[0];
                            if (!tableColumns.Contains(columnIdentifier))
                            {
                                tableColumns.Add(columnIdentifier);
                            }

                            if (result.ContainsKey(rowInstanceName))
                            {
                                result[rowInstanceName][columnIdentifier] = (AsnType)v.Value.Clone();
                            }
                            else
                            {
                                result[rowInstanceName] = new Dictionary<uint, AsnType>
                                {
                                    [columnIdentifier] = (AsnType)v.Value.Clone()
                                };
                            }
                        }

                        if (startOid.IsRootOf((Oid)curOid))
                        {
                            pdu.VbList.Clear();
                            pdu.VbList.Add((Oid)curOid);
                            pdu.NonRepeaters = 0;
                            pdu.MaxRepetitions = 100;
                        }
                    }

                    target.Close();

                    // Unlike the other two walks there is no Count check here, so an empty result
                    // simply adds nothing.
                    foreach (var device in result)
                    {
                        var arpCache = new AssetManagementSnmpArpAppCacheDTO();
                        // For example, a value of 3 gives Dynamic. A value outside 1 to 4 matches
                        // no case and leaves AppCacheType at its default.
                        switch (device.Value[4].ToString())
                        {
                            case "1":
                                arpCache.AppCacheType = "Other";
                                break;
                            case "2":
                                arpCache.AppCacheType = "Invalid";
                                break;
                            case "3":
                                arpCache.AppCacheType = "Dynamic";
                                break;
                            case "4":
                                arpCache.AppCacheType = "Static";
                                break;
                        }

                        // MacAddress is the column 2 value's ToString as produced by the library,
                        // not reformatted here.
                        arpCache.MacAddress = device.Value[2].ToString();
                        arpCache.IpAddress = device.Value[3].ToString();
                        arpCache.IsActive = true;
                        snmpArpCacheList.Add(arpCache);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex.StackTrace, ex);
            }

            return snmpArpCacheList;
        }
    }
}
