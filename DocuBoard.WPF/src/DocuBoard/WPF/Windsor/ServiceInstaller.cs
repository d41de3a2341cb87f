/*
 * Registers the application's service components with the Windsor container when the installer
 * runs. Each registration maps an interface to one implementation and picks a lifestyle.
 * Singletons are created once and shared by every consumer that resolves them. Transient
 * components give each resolve a fresh instance with its own state. The installer only records
 * registrations; instances are built later, when something resolves the service, so the order of
 * these Register calls does not set construction order.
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
using Bradefen.Controls.Documentation.VariableTemplates;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Implementations.ReportEngine;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;
using DocuBoard.WPF.Implementations.DirectNow;
using DocuBoard.WPF.Implementations.N13Documentation;
using DocuBoard.WPF.Implementations.RavenDb.Registration;
using DocuBoard.WPF.Implementations.RavenDb.Services.Backup;
using DocuBoard.WPF.Implementations.RavenDb.Services;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using CometBackupApi.Services.Comet;
using CometBackupApi.Services.Wasabi;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using Bradefen.Interfaces.DocuBoard.Documentation;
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
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using DocuBoard.WPF.Implementations.LocalInformationStorage;
using DocuBoard.WPF.Services;
using DocuBoard.BL.Bradefen;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Windsor
{
	public class ServiceInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			// Transient, so each consumer that resolves the backup settings service gets its own
			// instance, and state loaded into one is not seen by another.
			container.Register(
				Component.For<IBackupSettingsService>()
						 .ImplementedBy<BackupSettingsService>()
						 .LifestyleTransient()
			);

			container.Register(
				Component.For<IActiveDirectorySettingsService>()
						 .ImplementedBy<ActiveDirectorySettingsService>()
						 .LifestyleTransient()
			);

			container.Register(
				Component.For<IImageService>().ImplementedBy<ImageService>().LifestyleSingleton()
			);

			container.Register(
				Component.For<IApplicationInfoService>().ImplementedBy<ApplicationInfoService>().LifestyleSingleton()
			);

			// One singleton is exposed under both the interface and the concrete class, so
			// resolving either returns the same instance and its stored data.
			container.Register(
				Component.For<ILocalInformationStorageService, LocalInformationStorageService>()
						 .ImplementedBy<LocalInformationStorageService>()
						 .LifestyleSingleton()
			);

			// A single layout manager serves every view. Views such as the history overview save
			// and restore grid layouts through it, so they all share one store.
			container.Register(
				Component.For<ILayoutManager>()
						 .ImplementedBy<LayoutManager>()
						 .LifestyleSingleton()
			);

			// Registered as its own service and implementation, and transient, so every resolve
			// yields a separate collection.
			container.Register(
				Component.For<DocumentationPageVariableTemplateCollection>()
						 .ImplementedBy<DocumentationPageVariableTemplateCollection>()
						 .LifestyleTransient()
			);

			container.Register(
				 Component.For<IDocumentationPageLogic>()
						  .ImplementedBy<DocumentationPageLogic>()
						  .LifestyleSingleton()
			);

			// This and the device dashboard service are transient, one instance per consumer. The
			// word document connector, real-time manager and report connectors after them are
			// shared singletons.
			container.Register(
				Component.For<IDirectNowConnectorService>()
						 .ImplementedBy<DirectNowService>()
						 .LifestyleTransient()
			);

			container.Register(
				Component.For<IDeviceDashboardService>()
						 .ImplementedBy<DeviceDashboardService>()
						 .LifestyleTransient()
			);

			container.Register(
				Component.For<IWordDocDataConnector>()
						 .ImplementedBy<WordDocDataConnectorService>()
						 .LifestyleSingleton()
				);

			container.Register(
				Component.For<IDirectNowRealTimeManager>()
						 .ImplementedBy<DirectNowRealTimeManager>()
						 .LifestyleSingleton()
			);

			container.Register(
				Component.For<IReportManagementConnector>()
						 .ImplementedBy<ReportManagementConnector>()
						 .LifestyleSingleton()
			);

			container.Register(
			   Component.For<IReportManagementConnectorDialogs>()
						.ImplementedBy<ReportManagementConnectorDialogs>()
						.LifestyleSingleton()
			);

			// Transient, so each view model that takes an authentication handler, such as the
			// update management view model, gets its own instance.
			container.Register(Component.For<Setup.IAuthenticationHandler>().ImplementedBy<Setup.AuthenticationHandler>().LifestyleTransient());

			container.Register(Component.For<ICometService>().ImplementedBy<CometService>().LifestyleTransient());

			// Every registration from here to the end of the method is a singleton: each service
			// is created on first resolve and then shared for the container's lifetime.
			container.Register(Component.For<IWasabiService>().ImplementedBy<WasabiService>().LifestyleSingleton());

			container.Register(Component.For<ICometRegistrationService>().ImplementedBy<CometRegistrationService>().LifestyleSingleton());

			container.Register(Component.For<IContextMenuHelper>().ImplementedBy<ContextMenuHelper>().LifestyleSingleton());

			container.Register(Component.For<IJobScriptParameterService>().ImplementedBy<JobScriptParameterService>().LifestyleSingleton());

			container.Register(Component.For<ISupRemoService>().ImplementedBy<SupRemoControlsService>().LifestyleSingleton());

			container.Register(Component.For<IAssetManagementServerService>().ImplementedBy<AssetManagementServerControlsService>().LifestyleSingleton());
		}
	}
}
