namespace Zenvirix.DevExpressControls.Controls.LicenseControl;

/// <summary>
/// One license container shown by the license control.
/// </summary>
public class LicenseContainer
{
}
