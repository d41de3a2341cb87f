using System;
using System.Linq;
using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using DocuBoard.BL.Bradefen;
using DocuBoard.Contracts.Antivirus.Bitdefender;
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
                               Component.For<IAuthenticationService>().ImplementedBy<AuthenticationService>().LifestyleSingleton(),
                               // Both keep state for every consumer: the licences loaded at sign-in, the validated API client.
                               Component.For<ILicenceService>().ImplementedBy<LicenceService>().LifestyleSingleton(),
                               Component.For<IBitdefenderService>().ImplementedBy<Antivirus.Bitdefender.BitdefenderService>().LifestyleSingleton(),
                               Component.For<VariableWizard.Actions.Deployment.WithDomain.DeploymentFileHelper>().LifestyleTransient());

            // Every other class of this assembly that implements contracts is registered under
            // them, transient. View models and end actions come from the ViewModelInstaller, and a
            // class another installer has registered already is left to it.
            container.Register(Classes.FromThisAssembly()
                .Where(type => type.GetInterfaces().Any(IsContract) && !typeof(PropertyChangedBase).IsAssignableFrom(type) && !container.Kernel.HasComponent(type.FullName))
                .WithService.Select((type, baseTypes) => type.GetInterfaces().Where(IsContract))
                .LifestyleTransient());
        }

        // The contracts of 017, and the few service interfaces declared here (IMailSettingsService, IDeploymentRetryJobsService).
        private static bool IsContract(Type type) => type.Assembly == typeof(ICustomerService).Assembly || type.Assembly == typeof(BradefenInstaller).Assembly && type.Name.EndsWith("Service");
    }
}
