/*
 * Backs the documentation settings screen, where one table style, one header style and a default
 * font are chosen and stored as the page styles record. LoadData refills the two style collections
 * from IDocumentationDesignSettingsService, and the selected entries supply the I3D values that
 * SaveSettings sends. Creating or editing a style opens a modal dialog through the injected window
 * manager. The delete commands ask for confirmation before removing the selected style by its I3D.
 * After a dialog closes with true, or after a delete, Initialize is awaited.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.Common.Util.Converter;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using DevExpress.Data.PivotGrid;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;
// ReSharper disable ConvertToUsingDeclaration
// ReSharper disable ImplicitlyCapturedClosure
#pragma warning disable CS1998

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings;

public class DocumentationSettingsViewModel : Caliburn.Micro.Screen
    {
        /// <summary>
        /// Injected through the constructor and used to open the four style dialogs modally.
        /// </summary>
        private readonly IWindowManager _windowManager;
        private bool _isEditTableMode;
        private string _newStyleName;
        private string _font;
        private ObservableCollection<DocumentationPagesTableStyleDTO> _styleNameCombobox;
        private ObservableCollection<DocumentationPagesHeaderStyleDTO> _headerNameCombobox;
        private ICommand _addNewTableStyleCommand;
        private ICommand _saveCommand;
        private ICommand _deleteTableStyleCommand;

        public ICommand TableEditCommand { get; set; }

        public ICommand HeaderEditCommand { get; set; }

        public ICommand DeleteHeaderCommand { get; set; }

        public ICommand NewHeaderCommand { get; set; }

        /// <summary>
        /// The setter raises no change notification, so LoadData fills this collection in place
        /// rather than replacing it.
        /// </summary>
        public ObservableCollection<DocumentationPagesTableStyleDTO> StyleNameCombobox
        {
            get { return _styleNameCombobox; }
            set { _styleNameCombobox = value; }
        }

        public ObservableCollection<DocumentationPagesHeaderStyleDTO> HeaderNameCombobox
        {
            get { return _headerNameCombobox; }
            set { _headerNameCombobox = value; }
        }

        private DocumentationPagesTableStyleDTO _selectedStyle;

        /// <summary>
        /// Set raises property-changed notification; SaveSettings, the table edit and the table
        /// delete all read this and need it to be non-null.
        /// </summary>
        public DocumentationPagesTableStyleDTO SelectedStyle
        {
            get { return this._selectedStyle; }
            set { Set(ref _selectedStyle, value); }
        }

        private DocumentationPagesHeaderStyleDTO _selectedHeader;

        /// <summary>
        /// SaveSettings, the header edit and the header delete read this and need it to be
        /// non-null.
        /// </summary>
        public DocumentationPagesHeaderStyleDTO SelectedHeader
        {
            get { return this._selectedHeader; }
            set { Set(ref _selectedHeader, value); }
        }

        /// <summary>
        /// Plain setter without notification; GetUsedStyle fills it from the saved record, and
        /// SaveSettings stores an empty string when it is null.
        /// </summary>
        public string Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public string NewStyleName
        {
            get { return _newStyleName; }
            set { Set(ref _newStyleName, value); }
        }

        public ICommand AddNewTableStyleCommand
        {
            get { return _addNewTableStyleCommand; }
            set { _addNewTableStyleCommand = value;}
        }

        public ICommand SaveCommand
        {
            get { return _saveCommand; }
            set { _saveCommand = value; }
        }

        public bool IsEditTableMode
        {
            get { return _isEditTableMode; }
            set { _isEditTableMode = value; }
        }

        public ICommand DeleteTableStyleCommand
        {
            get { return _deleteTableStyleCommand; }
            set { _deleteTableStyleCommand = value; }
        }


        #region Initialization

        /// <summary>
        /// Both collections are created here once, so views bound to them keep the same instances
        /// across reloads.
        /// </summary>
        public DocumentationSettingsViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;
            StyleNameCombobox = new ObservableCollection<DocumentationPagesTableStyleDTO>();
            HeaderNameCombobox = new ObservableCollection<DocumentationPagesHeaderStyleDTO>();
            InitiateCommands();
        }

        /// <summary>
        /// Completes at once and hands back this instance, so a caller can await construction and
        /// keep the result; it runs no loading itself.
        /// </summary>
        public async Task<DocumentationSettingsViewModel> Initialize()
        {
            await Task.CompletedTask;
            return this;
        }

        private void InitiateCommands()
        {
            // Each AsyncCommand wraps one of the Task-returning methods below.
            SaveCommand = new DevExpress.Mvvm.AsyncCommand(SaveSettings);
            TableEditCommand = new DevExpress.Mvvm.AsyncCommand(AddTableEditWindow);
            AddNewTableStyleCommand = new DevExpress.Mvvm.AsyncCommand(AddNewTableStyle);
            DeleteTableStyleCommand = new DevExpress.Mvvm.AsyncCommand(DeleteTableStyle);
            HeaderEditCommand = new DevExpress.Mvvm.AsyncCommand(AddEditHeaderWindow);
            NewHeaderCommand = new DevExpress.Mvvm.AsyncCommand(AddNewHeaderStyle);
            DeleteHeaderCommand = new DevExpress.Mvvm.AsyncCommand(DeleteHeaderStyle);
        }

        /// <summary>
        /// Both collections are cleared before refilling, so stale entries do not survive, and the
        /// header fetch starts only after the table styles are added. If a fetch throws, the
        /// collections stay empty or half filled.
        /// </summary>
        public async Task LoadData()
        {
            StyleNameCombobox.Clear();
            HeaderNameCombobox.Clear();
            StyleNameCombobox.AddRange(await IoC.Get<IDocumentationDesignSettingsService>().GetAssetManagementDocumentationDesignSettingsTableObjectsByFilter(new DocumentationPagesTableStyleFilter()));
            HeaderNameCombobox.AddRange(await IoC.Get<IDocumentationDesignSettingsService>().GetAssetManagementDocumentationDesignHeaderObjectsByFilter(new DocumentationPagesHeaderStyleFilter()));
        }

        /// <summary>
        /// Picks the saved page styles record with the latest ChangedAt; of two records, the later
        /// one wins. Its table and header I3Ds are matched against the loaded collections, so
        /// LoadData must run first or both selections become null. With no saved record, nothing
        /// changes.
        /// </summary>
        private async void GetUsedStyle()
        {
           var docDesign = IoC.Get<IDocumentationDesignSettingsService>();
           DocumentationPagesStylesDTO standard = new DocumentationPagesStylesDTO();
           var stylesSaved = await docDesign.GetDocumentationPageStylesByFilter(new DocumentationPagesStylesFilter());

           if (stylesSaved.Any())
           {
               var orderedStyles = stylesSaved.OrderByDescending(x => x.ChangedAt);
               standard = orderedStyles.FirstOrDefault();
               // FirstOrDefault leaves the selection null when no loaded style carries that I3D,
               // for example after that style was deleted.
               SelectedStyle = StyleNameCombobox.Where(x => x.I3D == standard.TableStyleI3D).FirstOrDefault();
               SelectedHeader = HeaderNameCombobox.Where(x => x.I3D == standard.HeaderStyleI3D).FirstOrDefault();
               this.Font = standard.DefaultFont;
           }
        }

        /// <summary>
        /// Not async: the service task is returned directly. A null SelectedStyle or SelectedHeader
        /// throws before the service is called.
        /// </summary>
        public Task SaveSettings()
        {
            DocumentationPagesStylesDTO settings = new DocumentationPagesStylesDTO();
            settings.TableStyleI3D = SelectedStyle.I3D;
            settings.DefaultFont = Font ?? String.Empty;
            settings.HeaderStyleI3D = SelectedHeader.I3D;
            settings.ChangedAt = DateTime.Now;
            return (IoC.Get<IDocumentationDesignSettingsService>()).SaveOrUpdateDocumentationPagesStyles(settings);
        }

        /// <summary>
        /// Needs a non-null SelectedStyle, since its name is read for the prompt.
        /// </summary>
        public async Task DeleteTableStyle()
        {
            
            List<string> names = new List<string>();
            names.Add(SelectedStyle.TableStyleName);

            MessageBoxResult 
                result = IoC.Get<IMessageManager>().Show(
                    LocalizedStrings.DocumentationSettingsViewModel_DeleteTableStyle_Sie_sind_dabei_den_Stil + SelectedStyle.TableStyleName +
                    LocalizedStrings.DocumentationSettingsViewModel_DeleteTableStyle__zu_löschen__Wollen_sie_fortfahren_, "", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            // Only Yes deletes; No falls out of the switch with no change.
            switch (result)
            {
                case MessageBoxResult.Yes:
                   // Restricts the delete to the selected table style's I3D, like the header
                   // delete below.
                   await IoC.Get<IDocumentationDesignSettingsService>().DeleteAssetManagementDocumentationDesignSettingsTableObjectsByFilter(new DocumentationPagesTableStyleFilter()
                   {
                       I3Ds = SelectedStyle.I3D.ObjectToList()
                   });
                   await Initialize();
                    break;
            }
        }

        /// <summary>
        /// Reuses the table-style prompt texts around the header name; a null SelectedHeader throws
        /// here.
        /// </summary>
        public async Task DeleteHeaderStyle()
        {
            MessageBoxResult
                result = IoC.Get<IMessageManager>().Show(
                    LocalizedStrings.DocumentationSettingsViewModel_DeleteTableStyle_Sie_sind_dabei_den_Stil + SelectedHeader.HeaderStyleName +
                    LocalizedStrings.DocumentationSettingsViewModel_DeleteTableStyle__zu_löschen__Wollen_sie_fortfahren_, "", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    // The filter limits the delete to the selected header's I3D.
                    await IoC.Get<IDocumentationDesignSettingsService>().DeleteAssetManagementDocumentationDesignHeaderObjectsByFilter(new DocumentationPagesHeaderStyleFilter()
                    {
                        I3Ds = SelectedHeader.I3D.ObjectToList()
                    });
                    await Initialize();
                    break;
            }
        }

        /// <summary>
        /// Opens the table dialog for a new style at a fixed, non-resizable size; only a true
        /// dialog result, not false or null, leads to the await of Initialize.
        /// </summary>
        private async Task AddNewTableStyle()
        {
            IsEditTableMode = false;
            var model = IoC.Get<DocumentationTableDesignOptionsViewModel>();
            var settings = WindowSettings.WithSize(500, 250, 500, 250)
                .NoResize();

            if (await _windowManager.ShowDialogAsync(model, null, settings) == true)
                await Initialize();
        }

        /// <summary>
        /// InitializeEdit receives the current SelectedStyle before the dialog opens;
        /// IsEditTableMode is left as it is.
        /// </summary>
        private async Task AddTableEditWindow()
        {
            var model = IoC.Get<DocumentationTableDesignOptionsViewModel>();
            model.InitializeEdit(this.SelectedStyle);
            var settings = WindowSettings.WithSize(500, 250, 500, 250)
                .NoResize();

            if (await _windowManager.ShowDialogAsync(model, null, settings) == true)
                await Initialize();
        }
        /// <summary>
        /// InitializeEdit is not called, so IsEditMode keeps the resolved instance's value. On a
        /// newly constructed view model it is false, so saving runs the duplicate-name check.
        /// </summary>
        private async Task AddNewHeaderStyle()
        {
            IsEditTableMode = false;
            var model = IoC.Get<DocumentationHeaderDesignOptionsViewModel>();
            var settings = WindowSettings.WithSize(460, 300)
                .NoResize();

            if (await _windowManager.ShowDialogAsync(model, null, settings) == true)
                await Initialize();
        }

        /// <summary>
        /// Loads SelectedHeader into the dialog first, which turns on edit mode and skips the name
        /// check; a null SelectedHeader throws inside InitializeEdit.
        /// </summary>
        private async Task AddEditHeaderWindow()
        {
            var model = IoC.Get<DocumentationHeaderDesignOptionsViewModel>();
            model.InitializeEdit(this.SelectedHeader);
            var settings = WindowSettings.WithSize(460, 300)
                .NoResize();

            // The header dialog closes with true only after its save call completes, and with
            // false on abort.
            if (await _windowManager.ShowDialogAsync(model, null, settings) == true)
                await Initialize();
        }
        #endregion
    }
