namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Kind of machine behind an endpoint.
/// </summary>
public enum MachineType
{
	Unknown = 0,
	Computer = 1,
	VirtualMachine = 2,
	Ec2Instance = 3
}
