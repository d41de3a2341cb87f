/*
 * A dialog screen lets the user pick one check from a list sorted by name. The screen closes
 * itself as soon as a new selection is made, so the caller reads SelectedCheck once the dialog has
 * closed.
 */
using System.Collections.Generic;
using System.Linq;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SessionOverview;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerViewExtensions
{
    public partial class SelectCheckView
    {
        public SelectCheckView()
        {
            InitializeComponent();
        }
    }

    public sealed class SelectCheckViewModel : Caliburn.Micro.Screen
    {

        private List<CheckWithResult> _checks;
        private CheckWithResult _selectedCheck;

        public SelectCheckViewModel(List<CheckWithResult> checks)
        {
            // A null entry or a null CheckName gives a null key, and null keys sort first. OrderBy
            // is stable, so entries with equal names keep their incoming order. A null list throws
            // here.
            Checks = checks.OrderBy(x => x?.CheckName).ToList();

            DisplayName = LocalizedStrings.SelectCheckViewModel_SelectCheckViewModel_CheckAuswählen;
        }

        public List<CheckWithResult> Checks
        {
            get => _checks;
            set
            {
                if (Equals(value, _checks)) return;
                _checks = value;

                NotifyOfPropertyChange(() => Checks);
            }
        }

        public CheckWithResult SelectedCheck
        {
            get => _selectedCheck;
            set
            {
                // Setting the same check again returns early, which raises no notification and
                // does not close the dialog.
                if (Equals(value, _selectedCheck)) return;
                _selectedCheck = value;

                NotifyOfPropertyChange(() => SelectedCheck);
                // The close request is not awaited, so the setter returns before the screen has
                // finished closing.
                TryCloseAsync();
            }
        }

    }
}
