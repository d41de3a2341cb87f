/*
 * Group node that shows the given group name and image, both fixed at construction, and holds its
 * members in the inherited Children.
 */
using System.Windows.Media;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems
{
    internal class DeviceGroupTreeItem : TreeItemViewModel
    {
        public DeviceGroupTreeItem(string group, ImageSource image)
        {
            DisplayText = group;
            Image = image;
        }

        public override string DisplayText { get; }
        public override ImageSource Image { get; }
    }
}
