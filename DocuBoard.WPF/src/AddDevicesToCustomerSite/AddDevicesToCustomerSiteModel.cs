/*
 * Models for a checklist of devices grouped by device class. A group's class checkbox pushes its
 * state down to every device in the group. Each device reports its own check changes back to the
 * group through a handler, which the group attaches when its device list is assigned. This lets
 * the group notice when all of its devices are unchecked.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.AddDevicesToCustomerSite;

using System;

public class AddDevicesToCustomerSiteModel : PropertyChangedBase
{
    private string _deviceClass;
    private bool _deviceClassIsSelected;
    private List<DevicesInfoModel> _deviceInfo;
    
    public string DeviceClass
    {
        get => _deviceClass;
        set
        {
            if (value == _deviceClass)
            {
                return;
            }

            _deviceClass = value;
            NotifyOfPropertyChange();
        }
    }

    public bool DeviceClassIsSelected
    {
        get => _deviceClassIsSelected;
        set
        {
            if (value == _deviceClassIsSelected)
            {
                return;
            }

            _deviceClassIsSelected = value;
            // DeviceInfo must already be assigned. Each device whose state actually changes raises
            // its OnSelection, so checking a class runs the group's handler once per changed
            // device.
            DeviceInfo.ForEach(x => x.IsSelected = value);
            NotifyOfPropertyChange();
        }
    }

    private void OnSelection(object sender, EventArgs e)
    {
        // Only the all-unchecked case is handled, so this handler only ever sets AllUnselected to
        // true.
        if (DeviceInfo.All(x => x.IsSelected == false))
        {
            AllUnselected = true;
        }
    }
    
    public List<DevicesInfoModel> DeviceInfo
    {
        get => _deviceInfo;
        set
        {
            if (Equals(value, _deviceInfo))
            {
                return;
            }

            _deviceInfo = value;
            
            // Subscribes the group to every device in the new list; the reference check above
            // keeps the same list from being subscribed twice.
            _deviceInfo.ForEach(x => x.OnSelection += OnSelection);
            NotifyOfPropertyChange();
        }
    }
    
    public bool AllUnselected { get; set; }
}

public class DevicesInfoModel : PropertyChangedBase
{
    private string _deviceName;
    private bool _isSelected;
    private int _deviceI3d;
    /// <summary>
    /// A public delegate field rather than an event; IsSelected raises it whenever its value
    /// changes.
    /// </summary>
    public EventHandler OnSelection = null;

    public DevicesInfoModel()
    {
        OnSelection?.Invoke(this, EventArgs.Empty);
    }

    public string DeviceName
    {
        get => _deviceName;
        set
        {
            if (value == _deviceName)
            {
                return;
            }

            _deviceName = value;
            NotifyOfPropertyChange();
        }
    }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (value == _isSelected)
            {
                return;
            }

            _isSelected = value;
            OnSelection?.Invoke(this, EventArgs.Empty);
            NotifyOfPropertyChange();
        }
    }

    public int DeviceI3D
    {
        get => _deviceI3d;
        set
        {
            if (value == _deviceI3d)
            {
                return;
            }

            _deviceI3d = value;
            NotifyOfPropertyChange();
        }
    }
}
