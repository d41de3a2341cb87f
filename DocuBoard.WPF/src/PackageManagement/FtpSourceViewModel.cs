/*
 * Backs one FTP package source row and follows the folder source's pattern, but edits three
 * values. Server, Username and Password are copied from the DTO at construction into
 * change-notifying fields, while I3D and Readonly keep reading the DTO itself. Up, down and delete
 * pass this instance to the owning PackageSourceViewModel, which performs the reordering or
 * removal and awaits the asynchronous delete.
 */
using Caliburn.Micro;
using Bradefen.Data.Entities.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.PackageManagement
{
    public class FtpSourceViewModel : PropertyChangedBase, ISourceViewModel
    {
        #region Fields

        private readonly PackageSourceViewModel _packageSourceViewModel;
        private readonly DeployablePackageSourceDTO _source;
        private string _server;
        private string _username;
        private string _password;

        #endregion

        #region Properties

        public int I3D => _source.I3D;

        public string Server
        {
            get { return _server; }
            set { this.Set(ref _server, value); }
        }

        public string Username
        {
            get { return _username; }
            set { this.Set(ref _username, value); }
        }

        public string Password
        {
            get { return _password; }
            set { this.Set(ref _password, value); }
        }
        public DeployablePackageSourceKind Kind => DeployablePackageSourceKind.FTP;

        public bool Readonly => _source.Readonly;

        public ICommand UpCommand { get; set; }

        public ICommand DownCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        #endregion

        #region C'tor

        public FtpSourceViewModel(PackageSourceViewModel packageSourceViewModel, DeployablePackageSourceDTO source)
        {
            this.UpCommand = new DelegateCommand(DoUpCommand);
            this.DownCommand = new DelegateCommand(DoDownCommand);
            // AsyncCommand wraps the Task-returning delete, so the parent's asynchronous Delete is
            // awaited inside the command.
            this.DeleteCommand = new AsyncCommand(DoDeleteCommand);

            _packageSourceViewModel = packageSourceViewModel;
            _source = source;

            // The DTO has no separate server field here; for this source kind its Path value holds
            // the server, so Server starts from source.Path.
            this.Server = source.Path;
            this.Username = source.Username;
            this.Password = source.Password;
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

        #endregion
    }
}
