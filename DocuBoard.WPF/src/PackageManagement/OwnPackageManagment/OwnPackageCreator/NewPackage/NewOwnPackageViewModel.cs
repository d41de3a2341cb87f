/*
 * Dialog screen that creates a package or edits an existing one. Initialize copies a package's DTO
 * into the bound form properties. SelectImageFile loads an image file into that same DTO and the
 * preview. SaveNewPackage writes the form back into the DTO, or into a new one, sends it to the
 * package manager service, and then either reports the error or closes the screen. The _package
 * field is the state these three share. Calling Initialize is optional: without it, the first
 * image pick or save creates the DTO.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.PackageManagement.Package;
using Zenvirix.MVVM.Util.Util.Images;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.NewPackage
{
    public sealed class NewOwnPackageViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;

        /// <summary>
        /// Null until Initialize, SelectImageFile or SaveNewPackage assigns it; whether it is null
        /// decides if saving builds a new DTO or updates this one.
        /// </summary>
        private DeployablePackageDTO _package;
        private BitmapImage _icon;
        private string _iconName;
        private string _website;
        private string _description;
        private string _manufacturer;
        private string _packageName;

        public NewOwnPackageViewModel(IPackageManagerService packageManagerService, IMessageManager messageManager)
        {
            _packageManagerService = packageManagerService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen;
            InitCommands();
        }

        private void InitCommands()
        {
            SaveNewPackageCommand = new AsyncCommand(SaveNewPackage);
            SelectImageFileCommand = new AsyncCommand(SelectImageFile);
        }

        /// <summary>
        /// The package argument must be non-null because GetDto is called on it before any check.
        /// </summary>
        public void Initialize(PackageViewModel package)
        {
            _package = package.GetDto();
            SetUi(_package);
        }

        private void SetUi(DeployablePackageDTO package)
        {
            // A null DTO leaves the form blank and _package null, so a later save creates a new
            // package.
            if (package == null)
            {
                return;
            }

            PackageName = package.PackageName;
            Manufacturer = package.Vendor;
            Description = package.Description;
            Website = package.Website;
            // The icon name is derived rather than read: a package named Tool shows Tool.bmp,
            // whatever format the stored bytes have.
            IconName = package.PackageName + ".bmp";
            Icon = BitmapImageHelper.BytesToImage(package.Icon);
            _package = package;
        }

        private Task SelectImageFile()
        {
            // The Windows Forms dialog is disposed by the using block; the method runs
            // synchronously and returns a completed task for the async command.
            using (var openFileDlg = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDlg.InitialDirectory = "c:\\";
                openFileDlg.Filter = "jpg,jpeg,png,bmp|*.jpg;*.jpeg;*.png;*.bmp";
                openFileDlg.FilterIndex = 1;
                openFileDlg.RestoreDirectory = true;

                // On cancel nothing changes; errors from reading the chosen file are not caught
                // here.
                if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var path = openFileDlg.FileName;
                    var file = System.IO.File.ReadAllBytes(path);

                    // Without a DTO, a new one holding only the icon is created; a later save then
                    // takes the update branch, where CreatedAt is still default and gets set.
                    if (_package != null)
                    {
                        _package.Icon = file;
                    }
                    else
                    {
                        _package = new DeployablePackageDTO
                        {
                            Icon = file
                        };
                    }

                    Icon = BitmapImageHelper.BytesToImage(file);

                    IconName = System.IO.Path.GetFileName(path);
                }
            }

            return Task.CompletedTask;
        }

        private async Task SaveNewPackage()
        {
            if (_package == null)
            {
                // New DTO: every field comes from the form, and both timestamps come from the
                // local clock at save time.
                _package = new DeployablePackageDTO
                {
                    PackageName = PackageName,
                    Vendor = Manufacturer,
                    Description = Description,
                    Website = Website,
                    Icon = BitmapImageHelper.BitmapImageToArray(Icon),
                    PortalI3D = null,
                    CreatedAt = DateTime.Now,
                    ChangedAt = DateTime.Now
                };
            }
            else
            {
                _package.PackageName = PackageName;
                _package.Vendor = Manufacturer;
                _package.Description = Description;
                _package.Website = Website;
                // The icon is stored by converting the displayed BitmapImage back to bytes, which
                // replaces the raw file bytes set by SelectImageFile.
                _package.Icon = BitmapImageHelper.BitmapImageToArray(Icon);
                _package.PortalI3D = null;
                _package.ChangedAt = DateTime.Now;
                // An existing package keeps its creation time; only a default CreatedAt, as on a
                // DTO made by SelectImageFile, is filled in.
                if (_package.CreatedAt == default)
                {
                    _package.CreatedAt = DateTime.Now;
                }
            }

            // Tags are replaced by an empty list on every save, so any tags the DTO carried are
            // not sent.
            _package.Tags = new List<DeployablePackageTagDTO>();
            var result = await _packageManagerService.SaveOrUpdateDeployablePackage(_package);
            
            // On failure the screen stays open and keeps the edited DTO, so saving again updates
            // the same object; on success it closes with result true.
            if (result.IsError)
            {
                _messageManager.Show(string.Format(LocalizedStrings.NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0_, result.Message), LocalizedStrings.Errors, MessageBoxButton.OK, MessageBoxImage.None);
                return;
            }

            await TryCloseAsync(true);
        }

        #region Properties

        public BitmapImage Icon
        {
            get => _icon;
            set => Set(ref _icon, value);
        }

        public string IconName
        {
            get => _iconName;
            set => Set(ref _iconName, value);
        }

        public string Website
        {
            get => _website;
            set => Set(ref _website, value);
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string Manufacturer
        {
            get => _manufacturer;
            set => Set(ref _manufacturer, value);
        }

        public string PackageName
        {
            get => _packageName;
            set => Set(ref _packageName, value);
        }

        #endregion

        #region Commands

        public ICommand SaveNewPackageCommand { get; set; }
        public ICommand SelectImageFileCommand { get; set; }

        #endregion
    }
}
