// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems.BackupTreeItems
{
    internal static class ImportedNamespace
    {
    }
}
