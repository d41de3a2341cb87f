/*
 * Code-behind for the group members view; the constructor only loads its XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

/// <summary>
/// Interaction logic for GroupMembersView.xaml
/// </summary>
public partial class GroupMembersView : UserControl
{
    public GroupMembersView()
    {
        InitializeComponent();
    }
}
