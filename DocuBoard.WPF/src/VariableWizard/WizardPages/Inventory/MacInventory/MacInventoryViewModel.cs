/*
 * Wizard page where the user lists Mac devices by hand. Devices is the editable list. Every add,
 * remove and page change rebuilds a Mac inventory payload from it and pushes it to the other
 * pages, with one connection entry per device that uses the device's address as both display name
 * and host. Edits to a device's fields are not pushed on their own; they reach the payload at the
 * next add, remove or page change.
 */
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.MacInventory;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MacInventory
{
  public class MacInventoryViewModel : VariableWizardPage
  {
    private BindableCollection<MacDeviceViewModel> _devices;
    private MacDeviceViewModel _selectedDevice;

    public MacInventoryViewModel() : base(
      new BitmapImage(ResourceLinks.Mac),LocalizedStrings.SendViaEmailViewModel_SendViaEmail_MacInventarisierung)
    {
      Devices = new BindableCollection<MacDeviceViewModel>();
    }

    public BindableCollection<MacDeviceViewModel> Devices
    {
      get { return _devices; }
      set { Set(ref _devices, value); }
    }

    public MacDeviceViewModel SelectedDevice
    {
      get { return _selectedDevice; }
      set
      {
        Set(ref _selectedDevice, value);
        // Refreshes the guard for Remove, which Caliburn.Micro binds to the action through the Can
        // prefix.
        NotifyOfPropertyChange(() => CanRemove);
      }
    }

    public void New()
    {
      this.Devices.Add(new MacDeviceViewModel());
      PushInventoryData();
    }

    private void PushInventoryData()
    {
      this.PushData(new MacInventoryWizardData(Devices.Select(x =>
        new DeviceConnectionInformation
        {
          DisplayName = x.IpAddressOrHostname,
          HostnameOrIpAddress = x.IpAddressOrHostname,
          AlternativeLoginUserPassword = x.Password,
          AlternativeLoginUser = x.Username
        }).ToList()));
    }

    public override void BeforeNextPage(VariableWizardPage nextPage)
    {
      PushInventoryData();
    }

    public bool CanRemove => SelectedDevice != null;

    public void Remove()
    {
      // Followed by a push so the payload no longer lists the removed device.
      this.Devices.Remove(SelectedDevice);
      PushInventoryData();
    }

    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
    }

  }
}
