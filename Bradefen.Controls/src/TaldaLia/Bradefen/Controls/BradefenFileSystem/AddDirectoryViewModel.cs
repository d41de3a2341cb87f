/*
 * Backs a dialog that asks for a directory name. DirectoryName is bound two-way, and the two
 * commands close the dialog by raising RequestClose: true for create, false for cancel.
 */
namespace TaldaLia.Bradefen.Controls.BradefenFileSystem;

using System;
using DevExpress.Mvvm;
using System.Windows;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using global::Bradefen.Controls.Interfaces;

public class AddDirectoryViewModel : ViewModelBase, IRequestCloseDialog
{
    public event EventHandler<bool> RequestClose;

    private string _directoryName;

    public string DirectoryName
    {
        get => this._directoryName;
        set => SetProperty(ref this._directoryName, value, () => DirectoryName);
    }

    public DelegateCommand CreateDirectoryCommand { get; }

    public DelegateCommand CancelCommand { get; }

    public AddDirectoryViewModel()
    {
        // Create stays disabled while the name is null, empty or whitespace. Passing true lets
        // WPF's CommandManager re-query CanExecute as the name changes.
        this.CreateDirectoryCommand = new DelegateCommand(this.CreateDirectory, this.CanCreateDirectory, true);
        this.CancelCommand = new DelegateCommand(this.Cancel, true);
    }

    private bool CanCreateDirectory()
    {
        return !string.IsNullOrWhiteSpace(this.DirectoryName);
    }

    private void CreateDirectory()
    {
        RequestClose?.Invoke(this, true);
    }

    private void Cancel()
    {
        RequestClose?.Invoke(this, false);
    }
}
