/*
 * Registers Caliburn.Micro's event aggregator as a container singleton, so every component that
 * resolves IEventAggregator publishes and subscribes on one shared instance.
 */
using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.Windsor;

namespace DocuBoard.WPF.Windsor
{
	public class EventInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store)
		{
			container.Register(
				Component.For<IEventAggregator>()
						 .ImplementedBy<EventAggregator>()
						 .LifestyleSingleton()
				);
		}
	}
}
