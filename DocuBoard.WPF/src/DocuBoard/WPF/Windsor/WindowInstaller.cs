/*
 * Registers window-level singletons: the theme manager, the application's own window manager in
 * place of Caliburn.Micro's IWindowManager, and one message manager serving two interfaces.
 */
using System.Windows;
using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using DocuBoard.Contracts;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Views.Main;
using Bradefen.Controls.Documentation;

namespace DocuBoard.WPF.Windsor
{
	public class WindowInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			container.Register(Component
							   .For<IThemeManager>()
							   .ImplementedBy<ThemeManager>()
							   .LifestyleSingleton()
			);
			
			container.Register(
				Component.For<IWindowManager>()
						 .ImplementedBy<DocuBoardWindowManager>()
						 .LifestyleSingleton()
			);

			// Both interfaces resolve to the same MessageManager instance, so IMessageManager and
			// IDocumentationPageDialogManager consumers share one object.
			container.Register(
				Component.For<Zenvirix.MVVM.Util.Interfaces.IMessageManager,
							  IDocumentationPageDialogManager>()
						 .ImplementedBy<MessageManager>()
						 .LifestyleSingleton());
		}
	}
}
