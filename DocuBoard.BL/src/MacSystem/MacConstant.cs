namespace DocuBoard.BL.MacOperatingSystem
{
	/// <summary>
	/// The commands MacOXHelper runs over SSH and the keys it reads their answers by. Each command
	/// ends every line with the line mark and turns an empty line into the group mark, so the answer
	/// can be cut into groups (a name, then its lines) after its line breaks are dropped.
	/// </summary>
	public static class MacConstant
	{
		private const string Marks = " | sed -e 's/^$/##/' -e 's/$/~~/'";

		public const string strSeparatorValue = "~~";
		public const string strGroupSeparatorValue = "~~##~~";

		public const string Command_GetHardware = "system_profiler SPSoftwareDataType" + Marks;
		public const string Command_GetModel = "system_profiler SPHardwareDataType" + Marks;
		public const string Command_Architecture = "uname -m";
		public const string Command_GetMemory = "system_profiler SPMemoryDataType" + Marks;
		public const string Command_GetStorage = "system_profiler SPNVMeDataType" + Marks;
		public const string Command_GetStorageAlternate = "system_profiler SPSerialATADataType" + Marks;
		public const string Command_GetApplication = "system_profiler SPApplicationsDataType" + Marks;
		public const string Command_GetNetwork = "{ echo Network; for i in $(ifconfig -l); do echo; echo $i; echo; ifconfig $i; ipconfig getpacket $i; done; }" + Marks;
		public const string Command_GetCPU = "{ system_profiler SPHardwareDataType; sysctl machdep.cpu.brand_string machdep.cpu.core_count machdep.cpu.vendor hw.machine hw.cpufrequency; }" + Marks;
		public const string Command_GetPrinter = "system_profiler SPPrintersDataType" + Marks;

		public const string TestPasswordLabel = "Password";
		public const string DeviceClassMac = "Mac";
		public const string LocalDomain = "local\\";
		public const string MacManufacturer = "Apple Inc.";
		public const string Publisher = "Apple Inc.";

		// SPSoftwareDataType, uname -m
		public const string HardwareName = "Computer Name:";
		public const string Operatingsystem = "System Version";
		public const string SystemVersion = "System Version";
		public const string Arm64Machine = "arm64";
		public const string Arm64Architecture = "ARM 64-bit";
		public const string Architecture64Bit = "64-bit";

		// SPHardwareDataType, SPMemoryDataType, SPNVMeDataType / SPSerialATADataType
		public const string HardwareModel = "Model Name";
		public const string HardwareSerialNumber = "Serial Number";
		public const string SystemSerialNumber = "Serial Number (system)";
		public const string Memory = "Memory:";
		public const string MemorySize = "Size:";
		public const string MemorySlot = "DIMM";
		public const string Manufacturer = "Manufacturer:";
		public const string PartNumber = "Part Number:";
		public const string MemoryType = "Type:";
		public const string Speed = "Speed:";
		public const string StorageCapacity = "Capacity:";
		public const string byteWithSpaceString = " bytes";
		public const string model = "Model:";

		// SPApplicationsDataType
		public const string SubstitutionValue = ":";
		public const string ApplicationResource = "Obtained from:";
		public const string ApplicationDateTime = "Last Modified:";
		public const string ApplicationDateTimeLabel = "Last Modified:";
		public const string PropertyVersion = "Version:";

		// ifconfig, ipconfig getpacket
		public const string HardwareAddress = "ether ";
		public const string inet = "inet ";
		public const string router = "router (ip_mult):";
		public const string domain_name_server = "domain_name_server (ip_mult):";
		public const string dhcp_server_identifier = "server_identifier (ip):";

		// SPHardwareDataType, sysctl
		public const string strBrand = "Processor Name:";
		public const string strModel = "Model Identifier:";
		public const string TotalNumberOfCores = "Total Number of Cores:";
		public const string strBrandLabel = "Brand: ";
		public const string strModelLabel = ", Model: ";
		public const string Core = ", Cores: ";
		public const string CpuBrandString = "machdep.cpu.brand_string:";
		public const string brandString = "Apple";
		public const string GigahertzUnit = "GHz";
		public const string CpuFrequency = "hw.cpufrequency:";
		public const string clockSpeedstring = " GHz";
		public const string footline_core = "machdep.cpu.core_count:";
		public const string footline_architecture = "hw.machine:";
		public const string x86_64 = "x86_64";
		public const string Arch64 = "x64";
		public const string footline_vendor = "machdep.cpu.vendor:";
		public const string AriesVMC = "AriesVMC";

		// SPPrintersDataType
		public const string IsDefault = "Default:";
		public const string MacNoString = "No";
		public const string PrinterUri = "URI:";

		public const string MacEmptyResultMessage = "The Mac hardware details could not be read.";
		public const string MacBindResultMessage = "Error while reading the details of the Mac {0}\n{1}";
		public const string NetWorkStr = "The Mac network details could not be read.";
		public const string networkBindResultstr = "Error while reading the network details of the Mac {0}\n{1}";
	}
}
