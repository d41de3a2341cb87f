/*
 * Settings user control whose code-behind only loads its markup and exposes DataContext cast to
 * SettingsViewModel. The cast throws if DataContext holds another type and yields null when
 * DataContext is null.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings;

public partial class SettingsView : UserControl
{
    //================================================================
    //= Init
    //================================================================

    public SettingsView()
    {
        InitializeComponent();
    }

    //================================================================
    //= Api
    //================================================================

    public SettingsViewModel ViewModel => (SettingsViewModel) DataContext;
}
