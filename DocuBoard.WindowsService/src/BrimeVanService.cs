/*
 * Runs a Windows service whose work happens on a separate thread. OnStart starts Run, which
 * configures log4net, builds a Windsor container, checks the stored web service credentials and
 * then hands control to the scheduled inventory interval. InstallIoC must run before
 * LoadWebServiceAuthentication and the resolves in Run, because both read _container. It also
 * points Caliburn.Micro's IoC hooks at GetInstance, GetAllInstances and BuildUp, so code that uses
 * IoC resolves from this container. Run repeats the whole setup on each pass until the feature
 * flag is off.
 */
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.Windsor;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Logging;
using DocuBoard.WPF;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.ScheduledTasks.Logic;
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using Caliburn.Micro;
using System.Reflection;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WindowsService
{
    public class BrimeVanService : ServiceBase
    {
        #region Fields
        /// <summary>
        /// Replaced on each InstallIoC call and read by every resolve helper, so those helpers work
        /// only after InstallIoC has run.
        /// </summary>
        private WindsorContainer _container;
        /// <summary>
        /// The thread running Run; it is created in OnStart and aborted in OnStop.
        /// </summary>
        private Thread _thread;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructor
        public BrimeVanService()
        {
            InitializeComponent();
        }

        #endregion
        #region Methods

        protected override void OnStart(string[] args)
        {
            // Run goes on its own thread so that OnStart returns at once instead of blocking the
            // service control manager while setup and the scheduled interval run.
            _thread = new Thread(Run);
            _thread.Start();
        }

        protected override void OnStop()
        {
            // Run has no exit of its own while the feature is on, so its thread is ended here by
            // abort.
            _thread.Abort();
            base.OnStop();
        }
        private void Run()
        {
            // Each pass repeats the full setup before waiting on the scheduled interval: logging
            // configuration, a new container and a fresh connection check.
            while (true)
            {
                try
                {
                    XmlConfigurator.Configure();
                    DocuBoardLogging.DocuBoardWindowsService.Info("Started WindowsService");

                    this.InstallIoC();
                    DocuBoardLogging.DocuBoardWindowsService.Info("Installed IoC");

                    // Blocks this dedicated thread until the check completes; an exception from it
                    // arrives wrapped in an AggregateException and lands in the catch below.
                    Task.WaitAll(this.LoadWebServiceAuthentication());
                    DocuBoardLogging.DocuBoardWindowsService.Info("WS authentication loaded");

                    var scheduledTaskService = this._container.Resolve<IScheduledTaskService>();
                    if (Features.ScheduledIntentory)
                    {
                        Task.WaitAll(ScheduledTaskLogic.InitMainInterval(scheduledTaskService));
                    }
                    else
                    {
                        DocuBoardLogging.DocuBoardWindowsService.Info("Scheduled Inventory Feature Disabled");
                        // Only here does the loop end: InitMainInterval returns only after a load
                        // error, and the loop then sets up and logs in again.
                        break;
                    }
                }
                catch (Exception exception)
                {
                    // Only the exception message is logged, not the stack trace; Stop then asks
                    // the service control manager to stop the service.
                    DocuBoardLogging.DocuBoardWindowsService.Fatal(exception.Message);
                    this.Stop();
                }
            }
        }

        private void InstallIoC()
        {
            _container = new WindsorContainer();
            // Installers are taken from this assembly, then from the assembly containing
            // Bootstrapper, then from the one containing BradefenInstaller.
            _container.Install(Castle.Windsor.Installer.FromAssembly.This());
            _container.Install(Castle.Windsor.Installer.FromAssembly.Containing(typeof(Bootstrapper)));
            _container.Install(Castle.Windsor.Installer.FromAssembly.Containing(typeof(BradefenInstaller)));
            // CollectionResolver lets a component take IEnumerable or array dependencies that are
            // filled with every registered implementation.
            _container.Kernel.Resolver.AddSubResolver(new Castle.MicroKernel.Resolvers.SpecializedResolvers.CollectionResolver(_container.Kernel));


            // Routes Caliburn.Micro's static IoC locator to this service's methods, which read
            // _container, so they use the container from the latest pass.
            IoC.GetInstance = GetInstance;
            IoC.GetAllInstances = GetAllInstances;
            IoC.BuildUp = BuildUp;

            DXConventions.Install();
        }

        async private Task LoadWebServiceAuthentication()
        {
            var localStorage = this._container.Resolve<ILocalInformationStorageService>();
            var authenticationService = this._container.Resolve<IAuthenticationService>();
            // Credentials, proxy and certificate settings are loaded from local storage and copied
            // one to one into ConnectionSettings, with Windows authentication always off.
            var localInformation = localStorage.LoadLocalInformation<BradefenAuthenticationDTO>();
            DocuBoardLogging.DocuBoardWindowsService.Info("Teste WebServiceverbindung...");
            var result = await authenticationService.CanConnectToWebServiceWithCredentialsAsync(new ConnectionSettings()
            {
                Password = localInformation.Password,
                Username = localInformation.Username,
                WebserviceUrl = localInformation.WebserviceURL,
                WindowsAuthenification = false,
                TrustCertificate = localInformation.TrustCertificate,
                CertificateHash = localInformation.CertificateHash,
                UseCustomProxy = localInformation.UseCustomProxy,
                ProxyAddress = localInformation.ProxyAddress,
                ProxyPort = localInformation.ProxyPort,
                ProxyUsername = localInformation.ProxyUsername,
                ProxyPassword = localInformation.ProxyPassword,
                BypassProxyOnLocal = localInformation.BypassProxyOnLocal
            });

            // The outcome is only logged here; an error result does not throw.
            if (result.IsError)
            {
                DocuBoardLogging.DocuBoardWindowsService.Error("Beim Versuch eine Verbindung zum WebService herzustellen ist ein Fehler aufgetreteten...\n" + result.Message);
            }
            else
            {
                DocuBoardLogging.DocuBoardWindowsService.Info("Die Verbindung zum WebService wurde erfolgreich aufgebaut");
            }

            // The second item of the result data is stored as the shared ticket whether or not
            // IsError was set.
            TicketManager.Ticket = result.Data.Item2;
        }

        /// <summary>
        /// The key is ignored, so resolution goes by type only.
        /// </summary>
        protected object GetInstance(Type service, string key)
        {
            return this._container.Resolve(service);
        }

        protected IEnumerable<object> GetAllInstances(Type service)
        {
            // ResolveAll returns a typed array; Cast turns it into the IEnumerable of object that
            // the IoC hook expects.
            return this._container.ResolveAll(service).Cast<object>();
        }

        protected void BuildUp(object instance)
        {
            // Only public, writable instance properties whose type is registered in the kernel are
            // injected; all other properties are left unchanged.
            var properties = instance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(f => f.CanWrite && this._container.Kernel.HasComponent(f.PropertyType));

            foreach (var info in properties)
            {
                info.SetValue(instance, this._container.Resolve(info.PropertyType));
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is the container created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "Service1";
        }

        #endregion
        #endregion
    }
}
