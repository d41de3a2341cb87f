using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using DocuBoard.BL.Bradefen;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Windsor
{
    public class BradefenInstaller : IWindsorInstaller
    {
        public void Install(IWindsorContainer container, IConfigurationStore store)
        {
            // Singletons are created once and shared by every resolver for the container's
            // lifetime, so they must tolerate concurrent callers. Transient services get a new
            // instance per resolve.
            container.Register(Component.For<ICustomerService>().ImplementedBy<CustomerService>().LifestyleSingleton(),
                               Component.For<ICustomerSiteService>().ImplementedBy<CustomerSiteService>().LifestyleTransient(),
                               Component.For<IAssetManagementServerService>().ImplementedBy<AssetManagementServerService>().LifestyleTransient(),
                               Component.For<IEmployeeService>().ImplementedBy<EmployeeService>().LifestyleTransient(),
                               Component.For<IAuthenticationService>().ImplementedBy<AuthenticationService>().LifestyleSingleton());
        }
    }
}
