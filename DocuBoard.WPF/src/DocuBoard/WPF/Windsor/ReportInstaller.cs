/*
 * Registers the report component with the Castle Windsor container, binding IReportManager to
 * ReportManager with a singleton lifestyle. Windsor runs Install when this installer is passed to
 * the container, so IReportManager can be resolved only after that step.
 */
using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Connector;
using DocuBoard.Logging;
using DocuBoard.WPF.Implementations.Session;
using DocuBoard.WPF.Implementations.Worker;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.ViewModels;
using DocuBoard.WPF.Windows;
using DocuBoard.WPF.Worker;
using Bradefen.Controls.Documentation;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Implementations.ReportEngine;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;
using DocuBoard.WPF.Implementations.DirectNow;
using DocuBoard.WPF.Implementations.RavenDb.Registration;
using DocuBoard.WPF.Implementations.RavenDb.Services.Backup;
using DocuBoard.WPF.Implementations.RavenDb.Services;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using CometBackupApi.Services.Comet;
using CometBackupApi.Services.Wasabi;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Implementation;
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.Interfaces;
using DocuBoard.BL.Database.Contracts;
using TaldaLia.Bradefen.WebServices.Core.Session;
using DocuBoard.WPF.Implementations.Refactoring.ServerConnection;
using DocuBoard.WPF.Implementations.Services.Image;
using DocuBoard.Contracts.Images;
using DocuBoard.WPF.Implementations.Services.ApplicationInfo;
using DocuBoard.Contracts.ApplicationInfo;
using DocuBoard.WPF.Implementations.LocalInformationStorage;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using DocuBoard.WPF.Services;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Windsor
{
	/// <summary>
	/// Windsor creates this installer and calls Install. The class keeps no state, so installing it
	/// a second time registers ReportManager again under the same default component name, which
	/// Windsor rejects.
	/// </summary>
	public class ReportInstaller : IWindsorInstaller
	{
		/// <summary>
		/// Only the container is used; the configuration store is ignored. ReportManager is built
		/// lazily on the first resolve of IReportManager, and any constructor dependencies it has
		/// are then taken from registrations already in the container.
		/// </summary>
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			// A single report manager instance is shared by every component that resolves
			// IReportManager.
			container.Register(
				Component.For<IReportManager>()
						 .ImplementedBy<ReportManager>()
						 .LifestyleSingleton()
			);
		}
	}
}
