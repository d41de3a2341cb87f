/*
 * Wizard page that inventories only the machine the program runs on. It sends the rest of the
 * wizard a Windows inventory payload built from the current speed-up parameters and one device
 * entry pointing at localhost. The payload is sent once at construction, again on every parameter
 * change, and again before moving to the next page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.LocalWindowsInventory
{
  public class LocalInventoryViewModel : VariableWizardPage
  {
    private string _localMachineName;


    public LocalInventoryViewModel() : base(new BitmapImage(ResourceLinks.LocalMaschiene), LocalizedStrings.ShellViewModel_CreateRibbon_LokaleMaschine)
    {
      this.InventorySpeedingUpParameter = new InventorySpeedingUpParameter();
      // Every property change on the parameters re-pushes the payload, so later pages see the
      // current settings without waiting for navigation.
      this.InventorySpeedingUpParameter.PropertyChanged += (sender, args) =>
      {
        this.PushInventoryData();
      };
      // Only shown to the user; the pushed device entry always uses localhost, not this name.
      this.LocalMachineName = Environment.MachineName;
      this.PushInventoryData();
    }


    public string LocalMachineName
    {
      get { return _localMachineName; }
      set { Set(ref _localMachineName, value); }
    }

    public InventorySpeedingUpParameter InventorySpeedingUpParameter { get; set; }

    public override void BeforeNextPage(VariableWizardPage nextPage)
    {
      this.PushInventoryData();
    }

    private void PushInventoryData()
    {
      this.PushData(new WindowsInventoryWizardData( InventorySpeedingUpParameter, new List<DeviceConnectionInformation>(){new DeviceConnectionInformation(){DisplayName = LocalizedStrings.LocalInventoryViewModel_PushInventoryData_LokalesSystem, HostnameOrIpAddress = "localhost"}}));
    }

    /// <summary>
    /// Data pushed by other pages is ignored, because this page's payload does not depend on it.
    /// </summary>
    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
     
    }
  }
}
