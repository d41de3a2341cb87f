/*
 * Holds the formatting of one documentation header style for a dialog and writes it back through
 * IDocumentationDesignSettingsService. A caller uses a fresh instance to create a style, or calls
 * InitializeEdit first to load an existing DTO, which switches on edit mode. A save in create mode
 * first fetches the stored header styles and stops with a message if the name is taken. Otherwise
 * it packs the properties into a one-item DTO list, sends it and closes the dialog with result
 * true. Abort closes with false. Colors are packed ARGB integers in the DTO and WPF colors here.
 */
using TaldaLia.Bradefen.Common.Util.Converter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using DevExpress.Xpf.Scheduler;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.DocuBoard.Documentation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions;

public class DocumentationHeaderDesignOptionsViewModel : Caliburn.Micro.Screen
    {
        /// <summary>
        /// Copied from the edited DTO and sent back unchanged on save; in create mode it keeps the
        /// default 0.
        /// </summary>
        public int I3D { get; set; }
        public string Font { get; set; }
        public int FontSize { get; set; }
        public bool Underlined { get; set; }
        public bool Bold { get; set; }
        /// <summary>
        /// Set only by InitializeEdit; while it is false, saving runs the duplicate-name check.
        /// </summary>
        public bool IsEditMode { get; set; }
        public bool Kursiv { get; set; }
        public DocumentationParagraphUnderlineType UnderlineType { get; set; }
        /// <summary>
        /// Kept as a WPF color here; InitializeEdit converts it from the DTO's integer form and the
        /// save converts it back.
        /// </summary>
        public System.Windows.Media.Color ForeColor { get; set; }
        public bool ToUpper { get; set; }
        public string HeaderStyleName { get; set; }
        public System.Windows.Media.Color BackColor { get; set; }
        public string HorizontalAlign { get; set; }
        public string VerticalAlign { get; set; }
        public int ChangedBy { get; set; }
        public DateTime ChangedAt { get; set; }
        public ICommand CloseWindowCommand { get; set; }
        public ICommand SaveHeaderStyleCommand { get; set; }

        /// <summary>
        /// Defaults for a new style: horizontal alignment starts at the localized middle text and
        /// the fore color at black, and the two commands bind the dialog buttons to save and abort.
        /// </summary>
        public DocumentationHeaderDesignOptionsViewModel()
        {
            DisplayName = LocalizedStrings.DocumentationHeaderDesignOptionsViewModel_DocumentationHeaderDesignOptionsViewModel_Überschriftdesign;
            HorizontalAlign = LocalizedStrings.DocumentationHeaderDesignOptionsViewModel_DocumentationHeaderDesignOptionsViewModel_Middle;
            ForeColor = System.Windows.Media.Colors.Black;
            CloseWindowCommand = new DevExpress.Mvvm.DelegateCommand(this.Abort);
            SaveHeaderStyleCommand = new DevExpress.Mvvm.DelegateCommand(this.SaveHeaderStyle);
        }
        /// <summary>
        /// Must be called before the dialog is shown to edit an existing style; it copies the DTO
        /// field by field and turns its integer colors into WPF colors, and a null DTO throws at
        /// the first read.
        /// </summary>
        public void InitializeEdit(DocumentationPagesHeaderStyleDTO HeaderObjectDto)
        {
            this.IsEditMode = true;
            this.I3D = HeaderObjectDto.I3D;
            this.Font = HeaderObjectDto.Font;
            this.FontSize = HeaderObjectDto.FontSize;
            this.Underlined = HeaderObjectDto.Underlined;
            this.Bold = HeaderObjectDto.Bold;
            this.Kursiv = HeaderObjectDto.Kursiv;
            this.UnderlineType = HeaderObjectDto.UnderlineType;
            this.ForeColor = GetColorFromARGBint(HeaderObjectDto.ForeColor);
            this.ToUpper = HeaderObjectDto.ToUpper;
            this.HeaderStyleName = HeaderObjectDto.HeaderStyleName;
            this.BackColor = GetColorFromARGBint(HeaderObjectDto.BackColor);
            this.HorizontalAlign = HeaderObjectDto.HorizontalAlign;
        }
        /// <summary>
        /// DelegateCommand takes a plain void action, so this wrapper awaits the Task version,
        /// which stays public so callers can await it directly.
        /// </summary>
        private async void SaveHeaderStyle()
        {
            await SaveHeaderStyleTask();
        }
        public async Task SaveHeaderStyleTask()
        {
            // Only new styles are checked; while editing, the check would find the edited style
            // itself, so it is skipped.
            if (!this.IsEditMode)
            {
                // Loads the stored header styles with a new filter object whose properties are
                // left unset.
                var headerStyles = await IoC.Get<IDocumentationDesignSettingsService>().GetAssetManagementDocumentationDesignHeaderObjectsByFilter(new DocumentationPagesHeaderStyleFilter());

                foreach (var style in headerStyles.EmptyIfNull())
                {
                    // The comparison ignores case, so "Title" and "TITLE" count as the same name;
                    // a null name matches only another null name.
                    if (style.HeaderStyleName?.ToUpper() == this.HeaderStyleName?.ToUpper())
                    {
                        IoC.Get<IMessageManager>().Show(LocalizedStrings.DocumentationTableDesignOptionsViewModel_Der_Name + HeaderStyleName +
                            LocalizedStrings.DocumentationTableDesignOptionsViewModel_ist_bereits_vergeben__Bitte_wählen_sie_einen_Anderen_und_versuchen_sie_es_erneut_,
                            "", MessageBoxButton.OK, MessageBoxImage.None);
                        // Returning here leaves the dialog open, so the name can be changed and
                        // the save tried again.
                        return;
                    }
                }
            }

            var dtoList = new List<DocumentationPagesHeaderStyleDTO>();
            // ChangedAt takes the local time of the save, not the ChangedAt property.
            var dto = new DocumentationPagesHeaderStyleDTO()
            {
                I3D = this.I3D,
                Font = this.Font,
                FontSize = this.FontSize,
                Underlined = this.Underlined,
                Bold = this.Bold,
                Kursiv = this.Kursiv,
                UnderlineType = this.UnderlineType,
                ForeColor = this.ForeColor.ToArgb(),
                ToUpper = this.ToUpper,
                HeaderStyleName = this.HeaderStyleName,
                BackColor = this.BackColor.ToArgb(),
                HorizontalAlign = this.HorizontalAlign,
                ChangedAt = DateTime.Now
            };
            dtoList.Add(dto);

            // The dialog closes only after this call completes; if the call throws, TryCloseAsync
            // is never reached and the dialog stays open.
            var result = await IoC.Get<IDocumentationDesignSettingsService>().SaveOrUpdateAssetManagementDocumentationDesignHeaderObjects(dtoList);
            // A true result is what the settings view model checks before it awaits Initialize.
            await TryCloseAsync(true);
        }

        public void Abort()
        {
            // Closing with false makes the caller's true-check fail; the returned task is not
            // awaited.
            this.TryCloseAsync(false);
        }

        /// <summary>
        /// System.Drawing.Color.FromArgb unpacks the integer as alpha, red, green and blue bytes,
        /// highest first. For example, 0xFF0000FF gives A 255, R 0, G 0, B 255, opaque blue, which
        /// is copied channel by channel into a WPF color.
        /// </summary>
        private System.Windows.Media.Color GetColorFromARGBint(int argb)
        {
            try
            {
                System.Drawing.Color color = System.Drawing.Color.FromArgb(argb);
                return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
            }
            catch
            {
                // On any exception the fallback is a gray with 224 on each channel.
                return System.Windows.Media.Color.FromRgb(224, 224, 224);
            }
        }
    }
