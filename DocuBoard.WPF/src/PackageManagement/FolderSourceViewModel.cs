/*
 * Backs one folder-type package source row in the package management list. It wraps a
 * DeployablePackageSourceDTO and reads I3D and Readonly straight from it, while Path is copied
 * once at construction into a change-notifying field that bindings and the folder browser command
 * can edit. The up, down and delete commands do no work themselves: they pass this instance to the
 * owning PackageSourceViewModel, which decides the new order or the removal.
 */
using Caliburn.Micro;
using Bradefen.Data.Entities.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.PackageManagement
{
    public class FolderSourceViewModel : PropertyChangedBase, ISourceViewModel
    {
        #region Fields

        private readonly PackageSourceViewModel _packageSourceViewModel;
        private readonly DeployablePackageSourceDTO _source;
        private string _path;

        #endregion

        #region Properties

        public int I3D => _source.I3D;

        public string Path
        {
            get { return _path; }
            set { this.Set(ref _path, value); }
        }

        public DeployablePackageSourceKind Kind => DeployablePackageSourceKind.Folder;

        public bool Readonly => _source.Readonly;

        public ICommand UpCommand { get; set; }

        public ICommand DownCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand FolderCommand { get; set; }

        #endregion

        #region C'tor


        /// <summary>
        /// The commands are built before the parent field is assigned; this works because each
        /// handler reads _packageSourceViewModel only when a command executes.
        /// </summary>
        public FolderSourceViewModel(PackageSourceViewModel packageSourceViewModel, DeployablePackageSourceDTO source)
        {
            this.UpCommand = new DelegateCommand(DoUpCommand);
            this.DownCommand = new DelegateCommand(DoDownCommand);
            this.DeleteCommand = new AsyncCommand(DoDeleteCommand);
            this.FolderCommand = new DelegateCommand(DoFolderExplorer);

            _packageSourceViewModel = packageSourceViewModel;
            _source = source;

            this.Path = source.Path;
        }

        #endregion

        #region Methods

        private void DoUpCommand()
        {
            _packageSourceViewModel.ButtonUp(this);
        }

        private void DoDownCommand()
        {
            _packageSourceViewModel.ButtonDown(this);
        }

        private async Task DoDeleteCommand()
        {
            await _packageSourceViewModel.Delete(this);
        }

        /// <summary>
        /// Path changes only when the dialog returns OK; cancelling leaves the previous value in
        /// place.
        /// </summary>
        public void DoFolderExplorer()
        {
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

            var result = folderBrowserDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
                Path = folderBrowserDialog.SelectedPath;
        }

        #endregion
    }
}
