using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Serialization;

using DocuBoard.Common.Helper;

namespace DocuBoard.Common.Utilities
{
	public static class Utility
	{
		/// <summary>
		/// Resolves the host name of the given IP address.
		/// </summary>
		/// <param name="iPAdresse">IP address to resolve</param>
		/// <returns>Host name of the given IP address</returns>
		public static string IpToHostname(string iPAdresse)
		{
			IPHostEntry hostEntry = Dns.GetHostEntry(iPAdresse);
			return hostEntry.HostName;
		}

		/// <summary>
		/// Holt die XML-Repräsentation eines beliebigen Objektes
		/// </summary>
		public static string GetXmlOfObject(object request)
		{
			string xml = string.Empty;
			try
			{
				if (request != null)
				{
					XmlSerializer serializer = new XmlSerializer(request.GetType());
					StringWriter txtWriter = new StringWriter();
					serializer.Serialize(txtWriter, request);
					xml = txtWriter.ToString();
					txtWriter.Dispose();
				}
			}
			catch { }
			return xml;
		}

		/// <summary>
		///  gets local IP address.
		/// </summary>
		/// <returns>List of IP Address</returns>
		public static List<IPAddress> GetLocalIpAddresses()
		{
			return NetworkInterface.GetAllNetworkInterfaces().
						SelectMany(networkInterface => networkInterface.GetIPProperties().
						UnicastAddresses, (networkInterface, address) => IPAddress.Parse(address.Address.ToString())).ToList();
		}

		/// <summary>
		/// Gets the IP address and subnet mask.
		/// </summary>
		/// <returns>Dictionary<string, string></returns>
		public static Dictionary<string, string> GetIpAddressAndSubnetMask()
		{
			var networkCards = new Dictionary<string, string>();
			try
			{
				var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
				foreach (var networkInterface in networkInterfaces)
				{
					if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)//For Ignoring the 127.0.0.1
					{
						foreach (var addr in networkInterface.GetIPProperties().UnicastAddresses.Where(addr => addr.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork))
						{
							networkCards.Add(Constants.NetworkAddress, addr.Address.ToString());
							networkCards.Add(Constants.IPv4MaskAddress, addr.IPv4Mask.ToString());
						}
					}
				}
			}
			catch { }
			return networkCards;
		}

		/// <summary>
		/// SIMPLE IPv4 address validation (ignores IPv6)
		/// </summary>
		/// <param name="ip"></param>
		/// <returns>true if string is a valid IPv4 address,otherwise false</returns>
		public static bool IsValidIPv4Address(string ip)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(ip))
				{
					return false;
				}

				string[] splitValues = ip.Split('.');
				if (splitValues.Length != 4)
				{
					return false;
				}

				return (IPAddress.TryParse(ip, out IPAddress address)) && (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Checks if IP address or hostname is answering to PING.
		/// </summary>
		/// <param name="hostNameOrAddress"></param>
		/// <returns>True if ping successful otherwise false.</returns>
		public static bool Ping(string hostNameOrAddress)
		{
			Ping pingSender = new Ping();
			try
			{
				PingReply reply = pingSender.Send(hostNameOrAddress);
				return (reply != null && reply.Status == IPStatus.Success);
			}
			catch
			{
				return false;
			}
			finally
			{
				pingSender.Dispose();
			}
		}

		/// <summary>
		/// Checks asynchronously if specified host is same as on current machine.
		/// </summary>
		/// <param name="hostnameOrIpAddress">Hostname or IP address of machine to check</param>
		/// <returns>True if it is same system/machine otherwise False</returns>
		public static async Task<bool> IsLocalMachineAsync(string hostnameOrIpAddress)
		{
			if (hostnameOrIpAddress.Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase) || hostnameOrIpAddress.Equals(Constants.Localhost))
			{
				return true;
			}

			IPHostEntry hostEntry;

			try
			{
				hostEntry = await Dns.GetHostEntryAsync(hostnameOrIpAddress).ConfigureAwait(false);
				IPAddress[] foundIPs = hostEntry.AddressList;

				IEnumerable<IPAddress> localIPs = GetLocalIpAddresses();
				return localIPs.Any(f => foundIPs.Any(d => d.Equals(f)));
			}
			catch { return false; }
		}

		/// <summary>
		/// Checks if specified host is same as on current machine.
		/// </summary>
		/// <param name="hostnameOrIpAddress">Hostname or IP address of machine to check</param>
		/// <returns>True if it is same system/machine otherwise False</returns>
		public static bool IsLocalMachine(string hostnameOrIpAddress)
		{
			if (hostnameOrIpAddress.Equals(Environment.MachineName, StringComparison.InvariantCultureIgnoreCase) || hostnameOrIpAddress.Equals(Constants.Localhost))
			{
				return true;
			}

			try
			{
				var foundIPs = Dns.GetHostEntry(hostnameOrIpAddress).AddressList;
				List<IPAddress> localIPs = GetLocalIpAddresses();
				return localIPs.Any(f => foundIPs.Any(d => d.Equals(f)));
			}
			catch { return false; }
		}

		/// <summary>
		/// Gets the version of currently running software/process.
		/// </summary>
		/// <returns>Currently running software/process version</returns>
		public static Result<Version> GetCurrentVersion()
		{
			// Call to this method should exist in DLL that is used by main execution process
			Version fileVersion = Assembly.GetCallingAssembly().GetName().Version;
			if (fileVersion.Revision == -1)
			{
				fileVersion = new Version(string.Format("{0}.{1}.{2}", fileVersion.Major, fileVersion.Minor, fileVersion.Build));
			}

			return Result<Version>.AsSuccess(fileVersion);
		}

		/// <summary>
		/// Gets the directory path of Assembly execution.
		/// </summary>
		/// <returns>Directory path of Assembly execution</returns>
		public static string GetAssemblyVersionDirectoryLocation()
		{
			var assemblyLocation = Assembly.GetExecutingAssembly().Location;
			return Path.GetDirectoryName(assemblyLocation);
		}
	}
}
