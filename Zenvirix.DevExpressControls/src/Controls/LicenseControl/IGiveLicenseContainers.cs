/*
 * Lets a type hand out its list of license containers.
 */
using System.Collections.Generic;

namespace Zenvirix.DevExpressControls.Controls.LicenseControl;

public interface IGiveLicenseContainers
{
    public List<LicenseContainer> GetLicenseContainers();
}
