using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using DocuBoard.Inventory.Implementation;

namespace DocuBoard.BL.Windsor
{
    public class InventoryBaseInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Registers every InventoryHelperBase subclass in that assembly, with a new instance
            // per resolve.
            container.Register(Classes.FromAssemblyContaining(typeof(InventoryHelperBase))
                .BasedOn<InventoryHelperBase>()
                .LifestyleTransient());
        }
    }
}
