/*
 * Shows a report version loaded from the portal as a read-only leaf under a group, with no DTO of
 * its own; its name comes from the version entity, it never reports unsaved changes and always
 * counts as active.
 */
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Resources;
using System;
using Bradefen.Data.Entities.ReportEngine;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Controls.Reports.ReportManagement.Logic.Client;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using System.Windows;
using System.Windows.Media.Imaging;
using ICSharpCode.SharpZipLib.Zip;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    public class PortalReportViewModel : TreeItemViewModel
    {
        public ReportVersionDataEntity PortalReport { get; private set; }

        public PortalReportViewModel(GroupViewModel parentGroup, ReportVersionDataEntity reportVersion, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
            : base(null, parentGroup, connector, connectorDialogs)
        {
            PortalReport = reportVersion;
            Image = new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/16x16/icon-geladene-reports-16.png"));
            // Creating a portal report also switches the parent group's icon to the loaded-reports
            // icon.
            parentGroup.Image = new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/16x16/icon-geladene-reports-16.png"));
        }

        public override string Name => PortalReport.ReportName;
        public override bool HasUnsavedChanges => false;
        public override bool IsActive => true;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Converts the portal version through ClientLogic on each call and returns only the
        /// result's Data, without checking its status.
        /// </summary>
        public ReportDataDTO GetReportData()
        {
            return new ClientLogic(_connector, _connectorDialogs).CreateReportFromPortalReport(PortalReport).Data;
        }
    }
}
