/*
 * Registers with Windsor every class in this assembly that derives from PropertyChangedBase, as
 * transient, so each resolve returns a new instance.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using Caliburn.Micro;

namespace DocuBoard.BL.Windsor
{
	public class ViewModelInstaller : IWindsorInstaller
	{
		public void Install(IWindsorContainer container, IConfigurationStore store)
		{
			container.Register(new IRegistration[]
			{
				Classes.FromThisAssembly().BasedOn<PropertyChangedBase>().LifestyleTransient()
			});
		}
	}
}
