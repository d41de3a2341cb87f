/*
 * Shows a closable screen listing packages handed in by the caller; the view model only holds that
 * UpdatedPackagesInfoDTO list for binding and closes itself on command.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using ICommand = System.Windows.Input.ICommand;

namespace DocuBoard.WPF.Views.PackageManagement.NewPackagesView
{
    public partial class FreshSyncedPackagesView : UserControl
    {
        public FreshSyncedPackagesView()
        {
            InitializeComponent();
        }
    }

    public sealed class FreshSyncedPackagesViewModel : Screen
    {
        private List<UpdatedPackagesInfoDTO> _newPackages;

        public FreshSyncedPackagesViewModel(List<UpdatedPackagesInfoDTO> newPackages)
        {
            DisplayName = LocalizedStrings.FreshSyncedPackagesViewModel_NewPackages;
            NewPackages = newPackages;
            CloseCommand = new DelegateCommand(Close);
        }
        private void Close()
        {
            // TryCloseAsync is started without being awaited, so Close returns before the screen
            // finishes closing.
            TryCloseAsync();
        }

        public ICommand CloseCommand { get; set; }

        public List<UpdatedPackagesInfoDTO> NewPackages
        {
            get { return _newPackages; }
            set
            {
                // Notification is raised only when a different list is assigned; changes inside
                // the list raise none.
                Set(ref _newPackages, value);
            }
        }
    }
}
