/*
 * Edits one page-settings entry of a report's print settings: orientation, paper size and paper
 * source. Sizes and sources come from the printer that the parent view model has selected when
 * this object is created. They are read once and cached, and the current choices are found by
 * matching RawKind against the values stored in the settings object. Each change writes straight
 * into that settings object and then flags the parent as changed through CommitChanges.
 */
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Input;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    public class BinPrintSettingsViewModel : BaseReportViewModel
    {
        private PrintSettingsViewModel _parentModel;
        private PrinterSettings _printerSettings;
        private ReportDataPageSettingsDTO _binSettings;
        private string _selectedRangeName;
        private List<PaperSource> _sourceNames;
        private List<PaperSize> _sizeNames;
        private PaperSize _selectedSize;
        private PaperSource _selectedSource;

        /// <summary>
        /// Holds the descriptions of all BinSettingsRange values in Enum.GetValues order.
        /// SelectedRangeName indexes this list by the numeric range value, which matches only when
        /// the enum values run 0, 1, 2 and so on without gaps.
        /// </summary>
        public List<string> _rangeNames = Enum.GetValues(typeof(BinSettingsRange))
                                              .Cast<BinSettingsRange>()
                                              .Select(f => f.GetDescription())
                                              .ToList();
        public BinPrintSettingsViewModel(PrintSettingsViewModel parent,
                                         ReportDataPageSettingsDTO binSettings,
                                         ICommand deleteCommand,
                                         IReportManagementConnector connector,
                                         IReportManagementConnectorDialogs connectorDialogs)
            : base(connector, connectorDialogs)
        {
            DeleteBinCommand = deleteCommand;
            _binSettings = binSettings;
            _parentModel = parent;
            // The printer is fixed here, so later changes to the parent's SelectedPrinter don't
            // reach this instance's size and source lists.
            _printerSettings = new PrinterSettings();
            _printerSettings.PrinterName = parent.SelectedPrinter;
        }

        public void Save()
        {
        }

        #region Properties 

        public ReportDataPageSettingsDTO BinSetting { get => _binSettings; }

        /// <summary>
        /// Layout - Landscape or Portrait
        /// </summary>
        public bool Landscape
        {
            get => _binSettings.Landscape;
            set
            {
                // The equality check keeps the parent from being marked as changed when a binding
                // writes back the same value.
                if (value != _binSettings.Landscape)
                {
                    _binSettings.Landscape = value;
                    CommitChanges();
                    RaisePropertyChanged(nameof(Landscape));
                }
            }
        }

        public string SelectedRangeName
        {
            get
            {
                // Computed on first read and cached; the property has no setter, so the range
                // can't be changed through it.
                if(string.IsNullOrWhiteSpace(_selectedRangeName))
                {
                    _selectedRangeName = _rangeNames[(int)_binSettings.Range];
                }
                return _selectedRangeName;
            }
        }

        public List<PaperSource> SourceNames
        {
            get
            {
                // Queried lazily from the printer and kept for the object's lifetime, so bindings
                // see the same instances and SelectedSource is matched against them.
                if(_sourceNames == null)
                {
                    _sourceNames = _printerSettings.PaperSources.Cast<PaperSource>().ToList();
                }
                return _sourceNames;
            }
        }

        public List<PaperSize> SizeNames
        {
            get
            {
                if (_sizeNames == null)
                {
                    _sizeNames = _printerSettings.PaperSizes.Cast<PaperSize>().ToList();
                }
                return _sizeNames;
            }
        }

        public PaperSize SelectedSize
        {
            get
            {
                if (_selectedSize == null)
                {
                    // Stays null when the printer offers no size with the stored RawKind, and the
                    // lookup then repeats on every read.
                    _selectedSize = SizeNames.FirstOrDefault(f => f.RawKind == _binSettings.SizeRawKind);
                }
                return _selectedSize; 
            }
            set 
            {
                // A size with the stored RawKind is ignored, so selecting it again neither raises
                // a change nor marks the parent. SetProperty runs before the settings object is
                // updated and CommitChanges is called.
                if (value.RawKind != _binSettings.SizeRawKind)
                {
                    SetProperty(ref _selectedSize, value);
                    _binSettings.SizeRawKind = value.RawKind;
                    CommitChanges();
                }
            }
        }

        public PaperSource SelectedSource
        {
            get
            {
                if (_selectedSource == null)
                {
                    _selectedSource = SourceNames.FirstOrDefault(f => f.RawKind == _binSettings.BinRawKind);
                }
                return _selectedSource;
            }
            set 
            {
                // Same rule as for the size: only a different BinRawKind is applied and flagged on
                // the parent.
                if (value.RawKind != _binSettings.BinRawKind)
                {
                    SetProperty(ref _selectedSource, value);
                    _binSettings.BinRawKind = value.RawKind;
                    CommitChanges();
                }
            }
        }

        public ICommand DeleteBinCommand { get; private set; }

        #endregion

        public void DeleteBinSettings()
        {
        }

        #region Set Changed

        /// <summary>
        /// Changes are recorded only on the parent, through its BinSettingChanged flag; this
        /// override keeps no state of its own.
        /// </summary>
        internal override void CommitChanges()
        {
            _parentModel.BinSettingChanged = true;
        }

        internal override void ResetChanges()
        {
            base.ResetChanges();
        }

        #endregion

    }
}
