namespace Bitdefender.Net.Contracts.Enums;

/// <summary>
/// Kind of an item in the network inventory; Undefined when the item carries no type.
/// </summary>
public enum NetworkInventoryItemType
{
	Undefined = 0,
	Company = 1,
	Group = 2,
	Computer = 3,
	VirtualMachine = 4
}
