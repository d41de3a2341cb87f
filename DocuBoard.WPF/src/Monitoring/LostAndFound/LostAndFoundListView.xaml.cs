/*
 * Code-behind for the lost-and-found device list view; it only calls InitializeComponent to build
 * the XAML-defined layout.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.JsonModel;
using System.Windows.Controls;
using TColor = System.Windows.Media.Color;

namespace DocuBoard.WPF.Views.Monitoring.LostAndFound;

/// <summary>
///     Interaktionslogik für LostAndFoundListView.xaml
/// </summary>
public partial class LostAndFoundListView : UserControl
{
    public LostAndFoundListView()
    {
        InitializeComponent();
    }
}
