/*
 * Code-behind for the computer tree item content view; the constructor only loads its XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

/// <summary>
/// Interaction logic for ComputerTreeItemContentView.xaml
/// </summary>
public partial class ComputerTreeItemContentView : UserControl
{
    public ComputerTreeItemContentView()
    {
        InitializeComponent();
    }
}
