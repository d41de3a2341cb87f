/*
 * Lets the user edit an ordered list of deployable package sources, where each source is either a
 * folder or an FTP server held in its own view model. The list is loaded from the package manager
 * service when the screen is constructed, sorted by priority, and entries can then be added, moved
 * up or down, or deleted. Save writes every entry back with a priority taken from its position,
 * then reloads the list from the service and closes the screen. Service errors are shown through
 * the message manager instead of being thrown.
 */
using Caliburn.Micro;
using Bradefen.Data.Entities.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.PackageManagement
{
    public class PackageSourceViewModel : Screen
    {

        #region Variables

        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        /// <summary>
        /// Backing field for Sources. Save reads each item's Kind to decide whether to cast it to
        /// the folder or the FTP view model.
        /// </summary>
        private ObservableCollection<ISourceViewModel> _sources;

        #endregion

        #region Properties

        public ObservableCollection<ISourceViewModel> Sources
        {

            get
            {
                return _sources;
            }

            set
            {
                Set(ref _sources, value);
            }

        }

        #endregion

        #region ctor

        public PackageSourceViewModel(IMessageManager messageManager, IPackageManagerService packageManagerService)
        {
            DisplayName = LocalizedStrings.PackageSourceViewModel_PackageSourceViewModel_PacketQuellenVerwaltung;

            _messageManager = messageManager;
            _packageManagerService = packageManagerService;

            Sources = new ObservableCollection<ISourceViewModel>();

            // Loading starts without being awaited, so the screen can appear empty and fill in
            // once the service answers. Sources must exist before this call because Load adds to
            // it.
            Load().Forget();
        }
        #endregion

        #region Methods

        private async Task Load()
        {

            var result = await _packageManagerService.GetDeployablePackageSource();

            // On an error the message is shown and the list stays as it was, with no entries
            // added.
            if (result.IsError)
            {
                _messageManager.Show(LocalizedStrings.PackageSourceViewModel_Load_EsKonnteKeineQuelleGeladenWerden + Environment.NewLine + result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Ascending priority decides the display order. Because Save writes priority as
            // position plus one, the order a user saves is the order shown next time.
            var listOfFolder = result.Data.OrderBy(f => f.Priority);

            foreach (var dto in listOfFolder)
            {

                // Kinds other than Folder and FTP match no case and are left out of the list.
                switch (dto.Kind)
                {
                    case DeployablePackageSourceKind.Folder:
                        Sources.Add(new FolderSourceViewModel(this, dto));
                        break;
                    case DeployablePackageSourceKind.FTP:
                        Sources.Add(new FtpSourceViewModel(this, dto));
                        break;
                }

            }
        }

        public void NewFolder()
        {
            // The new entry gets no I3D and no priority. Its priority comes from its position when
            // Save runs.
            Sources.Add(new FolderSourceViewModel(this, new DeployablePackageSourceDTO()
            {
                Path = string.Empty,
                Kind = DeployablePackageSourceKind.Folder
            }));
        }

        public void NewFtp()
        {
            Sources.Add(new FtpSourceViewModel(this, new DeployablePackageSourceDTO()
            {
                Path = string.Empty,
                Username = string.Empty,
                Password = string.Empty,
                Kind = DeployablePackageSourceKind.FTP
            }));
        }

        public async Task Save()
        {

            // Entries are saved one after another in list order. A failed save shows a message,
            // but the loop goes on to the next entry.
            foreach (var source in Sources)
            {
                switch (source.Kind)
                {
                    case DeployablePackageSourceKind.Folder:
                        // The cast relies on Kind matching the view model type that Load,
                        // NewFolder and NewFtp pair with each kind.
                        await SaveFolder((FolderSourceViewModel)source);
                        break;
                    case DeployablePackageSourceKind.FTP:
                        await SaveFtp((FtpSourceViewModel)source);
                        break;
                }
            }

            // Clearing and reloading replaces the edited view models with new ones built from what
            // the service now returns, in stored priority order.
            Sources.Clear();

            await Load();

            await TryCloseAsync();
        }

        public void Cancel()
        {
            // Closes without calling the service, so added, moved or edited entries are not
            // written back. The close is not awaited.
            TryCloseAsync();
        }

        public async Task Delete(ISourceViewModel viewModel)
        {
            // Only the I3D identifies the source to delete. The entry leaves the list only if the
            // service reports success.
            var result = await _packageManagerService.DeleteDeployablePackageSource(new DeployablePackageSourceDTO()
            {
                I3D = viewModel.I3D
            });

            if (result.IsError)
            {
                _messageManager.Show(LocalizedStrings.PackageSourceViewModel_Delete_DieAusgewählteDateiKonnteNichtGelöschtWerden + Environment.NewLine + result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            Sources.Remove(viewModel);
        }

        private async Task SaveFolder(FolderSourceViewModel viewModel)
        {
            // Priority is the entry's one-based position in Sources at save time, so the third
            // entry gets 3.
            var result = await _packageManagerService.SaveOrUpdateDeployablePackageSource(new DeployablePackageSourceDTO()
            {
                I3D = viewModel.I3D,
                Path = viewModel.Path,
                Kind = viewModel.Kind,
                Readonly = viewModel.Readonly,
                Priority = Sources.IndexOf(viewModel) + 1
            });

            if (result.IsError)
            {
                _messageManager.Show(LocalizedStrings.PackageSourceViewModel_SaveFolder_BeimSpeicherIstEinFehlerAufgetreten + Environment.NewLine + result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
        }

        private async Task SaveFtp(FtpSourceViewModel viewModel)
        {
            // The FTP server address goes into the DTO's Path field, the same field a folder
            // source uses for its directory.
            var result = await _packageManagerService.SaveOrUpdateDeployablePackageSource(new DeployablePackageSourceDTO()
            {
                I3D = viewModel.I3D,
                Path = viewModel.Server,
                Username = viewModel.Username,
                Password = viewModel.Password,
                Kind = viewModel.Kind,
                Readonly = viewModel.Readonly,
                Priority = Sources.IndexOf(viewModel) + 1
            });
            if (result.IsError)
            {
                _messageManager.Show(LocalizedStrings.PackageSourceViewModel_SaveFolder_BeimSpeicherIstEinFehlerAufgetreten + Environment.NewLine + result.Message
                    , LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }

        public void ButtonUp(ISourceViewModel viewModel)
        {
            // Moves the entry up by removing it and reinserting it one index lower. For [A, B, C],
            // moving B finds index 1, leaves [A, C] after removal, and inserts at 0 to give [B, A,
            // C]. The first entry stays where it is.
            if (viewModel == Sources.First())
            {
                return;
            }

            var index = Sources.IndexOf(viewModel);
            Sources.Remove(viewModel);
            Sources.Insert(index - 1, viewModel);
        }

        public void ButtonDown(ISourceViewModel viewModel)
        {
            // Mirror of ButtonUp. For [A, B, C], moving B removes it to leave [A, C] and inserts
            // it at index 2, giving [A, C, B]. The last entry stays where it is.
            if (viewModel == Sources.Last())
            {
                return;
            }
            var index = Sources.IndexOf(viewModel);
            Sources.Remove(viewModel);
            Sources.Insert(index + 1, viewModel);
        }
        #endregion

    }
}
