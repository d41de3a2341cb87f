/*
 * Code-behind for a user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Util;

public partial class EnumPromptView : UserControl
{
    public EnumPromptView()
    {
        InitializeComponent();
    }
}
