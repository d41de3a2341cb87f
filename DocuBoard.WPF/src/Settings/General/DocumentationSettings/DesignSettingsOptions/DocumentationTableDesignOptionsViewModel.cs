/*
 * Dialog view model for creating or editing one documentation table style: name, border colour and
 * line style, header mode, header background and bold header. InitializeEdit fills the fields from
 * a stored DTO and switches to edit mode. Otherwise the dialog starts as a new style, with the
 * header mode set to the first-page constant. Saving checks the name and, when creating, rejects a
 * name already used by a stored style. It then builds a single DTO with colours written as ARGB
 * integers, sends it to the design settings service and closes the dialog with true; cancelling
 * closes it with false.
 */
using Bradefen.Interfaces.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using DevExpress.Mvvm;
using DevExpress.Xpf.Scheduler;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Bradefen.Core.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions
{
    public class DocumentationTableDesignOptionsViewModel : Screen
    {
        private string _styleName;
        private Color _borderColor;
        private DocumentationTableBorderLineStyle _borderLineStyle;
        private string _tableHeaderMode;
        private Color _headerBackgroundcolor;
        private bool _headerBold;
        private int _changedBy;
        /// <summary>
        /// Loaded from the DTO in edit mode; the saved DTO gets a fresh ChangedAt from the clock
        /// instead of this value.
        /// </summary>
        private DateTime _changedAt;
        private readonly ICommand _saveStyle;
        public ICommand Savestyle => _saveStyle;
        public ICommand CloseWindowCommand { get; set; }

        private int _i3d;
        /// <summary>
        /// Set to true by InitializeEdit; while false, the duplicate name check runs before saving.
        /// </summary>
        public bool IsEditMode { get; set; }

        public DocumentationTableDesignOptionsViewModel()
        {
            TableHeaderMode = DocumentationConstants.OnFirstPage;
            DisplayName = LocalizedStrings.DocumentationTableDesignOptionsViewModel_DocumentationTableDesignOptionsViewModel_Tabellendesign;
            _saveStyle = new DelegateCommand(SaveTableStyleSettings);
            CloseWindowCommand = new DelegateCommand(Abort);
        }

        /// <summary>
        /// Must run before the view reads the fields: apart from I3D, these properties raise no
        /// change notification, so later changes would not reach bound controls.
        /// </summary>
        public void InitializeEdit(DocumentationPagesTableStyleDTO designSettingsTableObjectDto)
        {
            IsEditMode = true;
            this.I3D = designSettingsTableObjectDto.I3D;
            ChangedAt = designSettingsTableObjectDto.ChangedAt;
            ChangedBy = designSettingsTableObjectDto.ChangedBy;

            this.StyleName = designSettingsTableObjectDto.TableStyleName;
            this.BorderColor = GetColorFromARGBString(designSettingsTableObjectDto.TableBorderColor);
            this.BorderLineStyle = designSettingsTableObjectDto.TableBorderLineStyle;
            this.TableHeaderMode = designSettingsTableObjectDto.TableHeaderMode;
            this.HeaderBackgroundcolor = GetColorFromARGBString(designSettingsTableObjectDto.TableHeaderBackgroundColor);
            this.HeaderBold = designSettingsTableObjectDto.TableHeaderBold;
        }

        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        public DateTime ChangedAt
        {
            get { return _changedAt; }
            set
            {
                _changedAt = value;
            }
        }

        public int ChangedBy
        {
            get { return _changedBy; }
            set
            {
                _changedBy = value;
            }
        }

        public bool HeaderBold
        {
            get => _headerBold;
            set => _headerBold = value;
        }

        public Color HeaderBackgroundcolor
        {
            get => _headerBackgroundcolor;
            set => _headerBackgroundcolor = value;
        }

        public string TableHeaderMode
        {
            get => _tableHeaderMode;
            set => _tableHeaderMode = value;
        }

        public DocumentationTableBorderLineStyle BorderLineStyle
        {
            get => _borderLineStyle;
            set => _borderLineStyle = value;
        }

        public Color BorderColor
        {
            get => _borderColor;
            set => _borderColor = value;
        }

        public string StyleName
        {
            get => _styleName;
            set => _styleName = value;
        }

        private async void SaveTableStyleSettings()
        {
            // Blank or whitespace-only names are refused with a message box before any service
            // call.
            if (string.IsNullOrWhiteSpace(StyleName))
            {
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.DocumentationTableDesignOptionsViewModel_Bitte_erst_Namen_angebe);
                return;
            }

            await SaveTableStyleSettingsTask();
        }

        public async Task SaveTableStyleSettingsTask()
        {
            if (!this.IsEditMode)
            {
                // Loads the stored styles with a default filter object so their names can be
                // compared with the new one.
                var allCurrentSavedStyles = await IoC.Get<IDocumentationDesignSettingsService>().GetAssetManagementDocumentationDesignSettingsTableObjectsByFilter(new DocumentationPagesTableStyleFilter());
                foreach (var style in allCurrentSavedStyles.EmptyIfNull())
                {
                    // Both names are upper-cased before comparing, so "Standard" and "STANDARD"
                    // count as the same name and the save is stopped.
                    if (style.TableStyleName.ToUpper() ==
                        StyleName.ToUpper())
                    {
                        IoC.Get<IMessageManager>().Show(LocalizedStrings.DocumentationTableDesignOptionsViewModel_Der_Name + StyleName + LocalizedStrings.DocumentationTableDesignOptionsViewModel_ist_bereits_vergeben__Bitte_wählen_sie_einen_Anderen_und_versuchen_sie_es_erneut_, string.Empty, MessageBoxButton.OK, MessageBoxImage.None);
                        return;
                    }
                }
            }

            var designSettingsList = new List<DocumentationPagesTableStyleDTO>();

            // -1 is stored as None, matching how the border converter labels it, so the DTO
            // carries None instead of -1.
            if ((int)BorderLineStyle == -1)
            {
                BorderLineStyle = DocumentationTableBorderLineStyle.None;
            }

            // Colours are saved as the decimal text of their ARGB integer, the form
            // GetColorFromARGBString reads back.
            var designSettings = new DocumentationPagesTableStyleDTO()
            {
                I3D = this.I3D,
                TableBorderColor = BorderColor.ToArgb().ToString(),
                TableBorderLineStyle = this.BorderLineStyle,
                TableHeaderMode = this.TableHeaderMode,
                TableHeaderBackgroundColor = HeaderBackgroundcolor.ToArgb().ToString(),
                TableHeaderBold = HeaderBold,
                TableStyleName = StyleName,
                ChangedAt = DateTime.Now
            };

            designSettingsList.Add(designSettings);
            var oldnewCreatedTables = await IoC.Get<IDocumentationDesignSettingsService>().SaveOrUpdateDocumentationDesignSettingsTable(designSettingsList);

            // Closes the dialog with true once the service call has completed.
            await TryCloseAsync(true);
        }

        public void Abort()
        {
            // Closes the dialog with false without saving.
            TryCloseAsync(false);
        }

        /// <summary>
        /// Parses the stored decimal ARGB integer and splits it into alpha, red, green and blue;
        /// for example "-16777216" is 0xFF000000, which gives A=255 and R=G=B=0, opaque black. Text
        /// that isn't an integer, such as null, falls back to the fixed colour RGB(224, 224, 224).
        /// </summary>
        private Color GetColorFromARGBString(string s)
        {
            if (int.TryParse(s, out var value))
            {
                var argb = System.Drawing.Color.FromArgb(value);
                return Color.FromArgb(argb.A, argb.R, argb.G, argb.B);
            }

            return Color.FromRgb(224, 224, 224);
        }
    }
}
