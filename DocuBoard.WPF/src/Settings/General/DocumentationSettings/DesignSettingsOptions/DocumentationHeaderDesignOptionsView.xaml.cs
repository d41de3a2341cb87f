/*
 * Code-behind for the header design options view; its constructor only calls InitializeComponent
 * to build the control from its XAML markup.
 */
using DevExpress.Xpf.Core;
using Zenvirix.MVVM.Util.Implementations.Manager;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions;

public partial class DocumentationHeaderDesignOptionsView: UserControl
{
    public DocumentationHeaderDesignOptionsView()
    {
        this.InitializeComponent();
    }
}
