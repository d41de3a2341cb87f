/*
 * Code-behind for the attachments view; its constructor only calls InitializeComponent to load the
 * XAML-defined content, adding no logic.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.MailTemplates.Attachments;

/// <summary>
/// Interaction logic for AttachmentsView.xaml
/// </summary>
public partial class AttachmentsView : UserControl
{
    public AttachmentsView()
    {
        this.InitializeComponent();
    }
}
