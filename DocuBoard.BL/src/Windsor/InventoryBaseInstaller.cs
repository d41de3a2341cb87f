/*
 * Registers with Windsor, all transient, the inventory helper classes together with this layer's
 * inventory logger and localization service.
 */
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using DocuBoard.BL.InventoryServices;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.BL.Windsor
{
    public class InventoryBaseInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Picks up every class deriving from InventoryHelperBase in that base class's
            // assembly, so a new helper there needs no entry here, and each resolve builds a new
            // instance.
            container.Register(Classes.FromAssemblyContaining(typeof(InventoryHelperBase))
                .BasedOn<InventoryHelperBase>()
                .LifestyleTransient());

            // The logger and localization those steps take, from this layer.
            container.Register(Component.For<IInventoryLogger>().ImplementedBy<InventoryLogger>().LifestyleTransient(),
                               Component.For<IBradefenLocalization>().ImplementedBy<InventoryLocalizationService>().LifestyleTransient());
        }
    }
}
