/*
 * Code-behind whose constructor only loads the view's XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.UserSetTyp;

public partial class UserSetTypView: UserControl
{
    public UserSetTypView()
    {
        InitializeComponent();
    }
}
