/*
 * Holds a fixed list of four type strings for a picker and the chosen entry. SelectedTyp is a
 * plain auto-property without change notification, so setting it in code does not refresh bound
 * views.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.UserSetTyp;

public class UserSetTypViewModel
{
    public UserSetTypViewModel()
    {
        TypList = new BindableCollection<string>(
            new []
            {
                beltetra.iid.xr(),
                beltetra.iid.xS(),
                beltetra.iid.xs(),
                beltetra.iid.xT(), 
            });
    }

    public BindableCollection<string> TypList { get; set; }
    public string SelectedTyp { get; set; }
}
