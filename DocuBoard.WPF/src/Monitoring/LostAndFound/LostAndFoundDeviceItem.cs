/*
 * Wraps a device record for the lost-and-found list, together with a display form of its operating
 * system text.
 */
using System;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.LostAndFound;

public class LostAndFoundDeviceItem : PropertyChangedBase
{
    private AssetManagementDeviceTreeInformationDTO _device;

    public AssetManagementDeviceTreeInformationDTO Device
    {
        get => _device;
        set => Set(ref _device, value);
    }

    private string _osString;

    public string OsString
    {
        get => _osString;
        set => Set(ref _osString, value);
    }

    /// <summary>
    /// A null operating system becomes "". Only the first ordinal match of "Service Pack" is
    /// removed, and the surrounding spaces stay, so "Windows 7 Service Pack 1" becomes "Windows 7
    /// 1". Returns this so it can be used inside a Select.
    /// </summary>
    public LostAndFoundDeviceItem Initialize(AssetManagementDeviceTreeInformationDTO device)
    {
        Device = device;
        var osString = device.OperatingSystem ?? "";
        var indexOfSp = osString.IndexOf("Service Pack", StringComparison.Ordinal);
        var osStringTrimmed = indexOfSp < 0 ? osString : osString.Remove(indexOfSp, "Service Pack".Length);
        OsString = osStringTrimmed;
        return this;
    }
}
