/*
 * Registers every concrete UserControl class from this assembly and from the assembly holding
 * DirectNowMainViewModel as transient, so each resolve builds a new view instance.
 */
using System.Windows.Controls;
using Castle.MicroKernel.Registration;
using Castle.Windsor;

namespace DocuBoard.WPF.Windsor
{
	public class ViewInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			container.Register(
				Classes.FromThisAssembly()
					   .BasedOn<UserControl>()
					   .LifestyleTransient()
			);

			//Another Library
			container.Register(
				Classes.FromAssemblyContaining<Zenvirix.DevExpressControls.Controls.DirectNow.MainView.DirectNowMainViewModel>()
					   .BasedOn<UserControl>()
					   .LifestyleTransient()
			);
		}
	}
}
