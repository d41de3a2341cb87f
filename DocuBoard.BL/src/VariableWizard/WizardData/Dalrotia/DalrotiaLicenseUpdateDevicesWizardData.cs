/*
 * Holds the devices whose licenses are to be updated. The list reference is fixed by the
 * constructor, but the list's contents can still be changed.
 */
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.Dalrotia;

public class DalrotiaLicenseUpdateDevicesWizardData : IHaveVariableWizardData
{
  public List<DalrotiaLicenseUpdateDevice> DevicesHostOrIpAdresses { get; }

  public DalrotiaLicenseUpdateDevicesWizardData(List<DalrotiaLicenseUpdateDevice> devicesHostOrIpAdresses)
  {
    this.DevicesHostOrIpAdresses = devicesHostOrIpAdresses;
  }
}
