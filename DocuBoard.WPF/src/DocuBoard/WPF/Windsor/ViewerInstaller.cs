/*
 * Registers document viewers and the document accessors they work with. All of them are transient,
 * so every resolve produces a separate object with its own state.
 */
using System.Windows.Controls;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using DocuBoard.WPF.Views.DataExplorer.DocumentView;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.AssetManagementDocumentationFiles;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.AssetManagementDocumentationVersions;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction.BradefenFileSystem;
using DocuBoard.WPF.Views.Dsgvo.DocumentViewer;
using Zenvirix.DevExpressControls.Controls.DirectNow.MainView;

namespace DocuBoard.WPF.Windsor
{
	public class ViewerInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			// Scans this assembly for classes implementing IViewer and exposes each one through
			// its interface rather than its class, so consumers ask for the viewer interface.
			container.Register(
				Classes.FromThisAssembly()
					   .BasedOn<IViewer>()
					   .WithServiceFromInterface()
					   .LifestyleTransient()
			);
			
			// Each accessor is registered by its concrete class, which also serves as its
			// implementation because no ImplementedBy is given.
			container.Register(
				Component.For< BradefenFileSystemDocumentAccessor>()
						.LifestyleTransient()
			);

			container.Register(
				Component.For<HandlingInstructionsDocumentAccessor>()
						 .LifestyleTransient()
			);

			container.Register(
				Component.For<AssetManagementDocumentationFileAccessor>()
						 .LifestyleTransient()
			);

			container.Register(Component.For<AssetManagementDocumentationVersionAccessor>()
						 .LifestyleTransient()
			);
		}
	}
}
