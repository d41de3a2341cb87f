/*
 * Code-behind for the user group view; the constructor only loads its XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

/// <summary>
/// Interaction logic for UserGroupView.xaml
/// </summary>
public partial class UserGroupView : UserControl
{
    public UserGroupView()
    {
        InitializeComponent();
    }
}
