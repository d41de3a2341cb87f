/*
 * Represents one Windows update as a leaf node in the navigation tree and shows it as a single-row
 * grid. The parent root item resolves an instance, calls Initialize with a
 * WindowsUpdateOverviewModel, and adds it to its Children. That model then supplies the node text,
 * the one data row, and the object the parent matches when a row is clicked.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WinUpdates.Converter;
using DocuBoard.WPF.Views.WinUpdates.Models;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class PatchTreeItemViewModel : TreeItemViewModel
    {
        private readonly IValueConverter _installStatusConverter;
        private readonly IValueConverter _rebootBehaviorConverter;

        public PatchTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            _installStatusConverter = new InstallStatusToLocalizableStringConverter();
            _rebootBehaviorConverter = new InstallationRebootBehaviorToLocalizableStringConverter();
            Image = new BitmapImage(ResourceLinks.Patches);
        }

        /// <summary>
        /// Initialize must run before DisplayText is read, because DisplayText dereferences this
        /// property without a null check; until then Data yields one null entry.
        /// </summary>
        public WindowsUpdateOverviewModel WindowsUpdateOverview { get; private set; }

        public override string DisplayText => WindowsUpdateOverview.Title;

        /// <summary>
        /// These are the same columns as the root update list, so the single row lines up with the
        /// rows shown one level up; the converters are kept in fields and reused across reads.
        /// </summary>
        public override DisplayColumn[] Columns =>
            new[]
            {

                new DisplayColumn(LocalizedStrings.UpdateGridVm_Title, nameof(WindowsUpdateOverviewModel.Title)),

                new DisplayColumn(LocalizedStrings.UpdateGridVm_Language, nameof(WindowsUpdateOverviewModel.Languages)),

                new DisplayColumn(LocalizedStrings.UpdateGridVm_State, nameof(WindowsUpdateOverviewModel.InstallStatus),
                    converter: _installStatusConverter),

                new DisplayColumn(LocalizedStrings.Beschreibung, nameof(WindowsUpdateOverviewModel.Description)),

                new DisplayColumn(LocalizedStrings.UpdateGridVm_UpdateType, nameof(WindowsUpdateOverviewModel.CategoryNames)),

                new DisplayColumn(LocalizedStrings.UpdateGridVm_RebootBehavior, nameof(WindowsUpdateOverviewModel.IBRebootBehavior),
                    converter: _rebootBehaviorConverter),

                new DisplayColumn(LocalizedStrings.UpdateGridVm_KbNr, nameof(WindowsUpdateOverviewModel.KBArticle))
            };

        public override IList<object> Data =>
            new[] { WindowsUpdateOverview };

        public PatchTreeItemViewModel Initialize(WindowsUpdateOverviewModel windowsUpdateOverview)
        {
            WindowsUpdateOverview = windowsUpdateOverview;
            return this;
        }
    }
}
