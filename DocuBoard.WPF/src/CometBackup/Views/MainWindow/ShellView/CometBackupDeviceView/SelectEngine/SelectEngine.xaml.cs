/*
 * Pairs an empty code-behind user control with a view model for a dialog where the user picks a
 * backup engine and a name. The view model fills a label-to-description dictionary, preselects its
 * first entry, and proposes a name made of a machine-name prefix plus the current local date and
 * time. The close command passes the chosen key and the name to the caller's callback, then
 * closes.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System;
using Caliburn.Micro;
using DevExpress.Mvvm;
using System.Linq;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.SelectEngine;

public partial class SelectEngineView : UserControl
{
    public SelectEngineView()
    {
        InitializeComponent();
    }
}

public sealed class SelectEngineViewModel : Screen
{
    private readonly Action<string, string> _closeAction;

    public SelectEngineViewModel(Action<string, string> closeAction, bool isHyperV)
    {
        _closeAction = closeAction;

        DisplayName = StringResources.EngineSelectWindow;

        CreateBackupTypes(isHyperV);

        DateTime now = DateTime.Now;

        Name = StringResources.MachineName + now.ToShortDateString() + " " + now.ToShortTimeString();

        CloseButtonCommand = new DelegateCommand(CloseButtonAction);
    }

    private void CloseButtonAction()
    {
        // Only the engine label (the key) is reported, not its description; with a null callback
        // the dialog still closes.
        _closeAction?.Invoke(SelectedBackupType.Key, Name);
        TryCloseAsync(true);
    }

    private void CreateBackupTypes(bool isHyperV)
    {
        BackupTypes = new Dictionary<string, string> { { StringResources.EngineComet, StringResources.EngineCometTextInfo }, { StringResources.EngineFiles, StringResources.EngineFilesInfo } };

        if (isHyperV) {
            // Hyper-V is added after the two standard engines, so the default selection comes from
            // those two.
            BackupTypes.Add(StringResources.EngineHyperV, StringResources.EngineHyperVInfo);
        }

        SelectedBackupType = BackupTypes.First();
    }

    public ICommand CloseButtonCommand { get; set; }
    public string Name { get; set; }
    public KeyValuePair<string, string> SelectedBackupType { get; set; }
    public Dictionary<string, string> BackupTypes { get; set; }
}
