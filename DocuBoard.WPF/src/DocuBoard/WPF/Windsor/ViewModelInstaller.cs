using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.ViewModels;
using DocuBoard.WPF.Views.BT.Archive;
using Zenvirix.DevExpressControls.Controls.DirectNow.MainView;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Windsor
{
	public class ViewModelInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			// Registers every PropertyChangedBase subclass as transient, so each IoC.Get of a view
			// model returns a new instance with its own state. AuthenticationHandler and
			// DefaultViewerViewModel are left to ServiceInstaller and ViewerInstaller.
			container.Register(
				Classes.FromThisAssembly()
					   .BasedOn<PropertyChangedBase>()
					   .Unless(t => t == typeof(Setup.AuthenticationHandler) || t == typeof(Views.DataExplorer.DocumentView.DefaultViewerViewModel))
					   .LifestyleTransient()
			);

			//Another Library
			container.Register(
				Classes.FromAssemblyContaining<DirectNowMainViewModel>()
					   .BasedOn<PropertyChangedBase>()
					   .LifestyleTransient()
			);
		}
	}
}
