/*
 * Code-behind for the user tree item content view; the constructor only loads its XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

/// <summary>
/// Interaction logic for UserTreeItemContentView.xaml
/// </summary>
public partial class UserTreeItemContentView : UserControl
{
    public UserTreeItemContentView()
    {
        InitializeComponent();
    }
}
