/*
 * Fixed node labelled with a constant caption that groups the Windows devices. Its content is a
 * dashboard view model built from their ids, settings and data service.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces.BL;
using BrimeVanDeviceTree.ContentControls.Windows;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl.TreeItems.WindowsTreeItems;

public class WindowsRootTreeItem : TreeItemViewModel
{
    private readonly WebserviceSettings _settings;
    private readonly DataService _webService;
    private readonly List<int> _windowsDeviceI3Ds;

    public WindowsRootTreeItem(ImageSource windowsImage, WebserviceSettings settings, DataService webService, List<int> windowsDeviceI3Ds)
    {
        _settings = settings;
        _webService = webService;
        _windowsDeviceI3Ds = windowsDeviceI3Ds;
        DisplayText = "Windows Systeme";
        Image = windowsImage;
    }

    public override string DisplayText { get; }
    public override ImageSource Image { get; }

    private object _contentViewModel;
    public object ContentViewModel
    {
        // The view model is created on first read and then cached. Its constructor, which starts
        // loading the software list, therefore runs at most once per node, and only when content
        // is first requested.
        get
        {
            return _contentViewModel ?? (_contentViewModel =
                new WindowsRoot.WindowsRootViewModel(_settings, _webService, _windowsDeviceI3Ds));
        }
    }
}
