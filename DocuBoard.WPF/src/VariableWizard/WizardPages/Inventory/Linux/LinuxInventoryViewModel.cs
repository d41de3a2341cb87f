/*
 * Keeps an editable list of Linux device rows on a wizard page and passes their hosts, user logins
 * and root logins on to later pages. Adding or removing a row rebuilds the pushed data from all
 * current rows, and the page pushes again when moving to the next page. The selected row decides
 * whether removing is allowed. Data pushed by other pages is ignored.
 */
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Linux;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Linux
{
  /// <summary>
  /// Wizard page listing Linux devices to inventory.
  /// </summary>
  public class LinuxInventoryViewModel : VariableWizardPage
  {
    private BindableCollection<LinuxDeviceViewModel> _devices;
    private LinuxDeviceViewModel _selectedDevice;

    public LinuxInventoryViewModel() : base(
      new BitmapImage(ResourceLinks.Linux), LocalizedStrings.LinuxInventoryViewModel_LinuxInventoryViewModel_LinuxInventarisierung)
    {
      Devices = new BindableCollection<LinuxDeviceViewModel>();
    }

    public BindableCollection<LinuxDeviceViewModel> Devices
    {
      get { return _devices; }
      set { Set(ref _devices, value); }
    }

    public LinuxDeviceViewModel SelectedDevice
    {
      get { return _selectedDevice; }
      set
      {
        Set(ref _selectedDevice, value);
        // CanRemove is derived from the selection, so its change is raised here to refresh the
        // remove command's enabled state.
        NotifyOfPropertyChange(() => CanRemove);
      }
    }

    public override void BeforeNextPage(VariableWizardPage nextPage)
    {
      // Pushed before the base call so the latest grid edits reach the next page.
      this.PushInventoryData();
      base.BeforeNextPage(nextPage);
    }

    public void New()
    {
      // The new row has an empty host, so the following push leaves it out until a host is entered
      // and data is pushed again.
      Devices.Add(new LinuxDeviceViewModel());
      PushInventoryData();
    }

    private void PushInventoryData()
    {
      // Rows with an empty or whitespace host are left out, so a freshly added empty row is not
      // passed on.
      this.PushData(new LinuxInventoryWizardData(Devices.Where(x => string.IsNullOrWhiteSpace(x.IpAddressOrHostname) == false).Select(x =>
        new ExternalSystemMachine
        {
          IpAddressOrHostname = x.IpAddressOrHostname,
          UserName = x.Username,
          Password = x.Password,

          RootUserName = x.RootUsername,
          RootPassword = x.RootPassword,
        }).ToList()));
    }

    public bool CanRemove => SelectedDevice != null;

    public void Remove()
    {
      this.Devices.Remove(SelectedDevice);
      PushInventoryData();
    }

    /// <summary>
    /// Left empty, so other pages' data never alters this list.
    /// </summary>
    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
    }
  }
}
