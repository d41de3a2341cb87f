/*
 * Plain data holder pairing a template type with a display name and icon, without change
 * notification.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;

namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice;

public class NewDeviceItemTemplate
{
    public TemplateTypes Type { get; set; }
    public string DisplayName { get; set; }
    public ImageSource Icon { get; set; }
}
