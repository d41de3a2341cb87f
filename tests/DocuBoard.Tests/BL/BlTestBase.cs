using System.Linq;
using Caliburn.Micro;
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using DocuBoard.BL.Windsor;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Tests.Connection;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The container as the program builds it (005's installer), signed in to the web service stand-in.
    /// </summary>
    [Collection("The one web service session")]
    public abstract class BlTestBase : IClassFixture<BradefenServerFixture>
    {
        private readonly WindsorContainer _container = new WindsorContainer();

        protected BlTestBase(BradefenServerFixture fixture)
        {
            Fixture = fixture;
            _container.Install(new BradefenInstaller());
            // As the program's bootstrapper: the event aggregator (010's EventInstaller) and IoC over the container.
            _container.Register(Component.For<IEventAggregator>().ImplementedBy<EventAggregator>());
            IoC.GetInstance = (service, key) => _container.Resolve(service);
            var signIn = Get<IAuthenticationService>().GetAuthenticationTicket(Settings(BradefenServerFixture.Password)).GetAwaiter().GetResult();
            Assert.True(signIn.IsSuccess, signIn.Message);
            while (fixture.Server.Calls.TryDequeue(out _))
            {
            }
        }

        protected BradefenServerFixture Fixture { get; }

        /// <summary>
        /// The web-service methods called since sign-in, in order.
        /// </summary>
        protected string[] Calls => Fixture.Server.Calls.ToArray();

        protected T Get<T>() => _container.Resolve<T>();

        protected void Register(params IRegistration[] registrations) => _container.Register(registrations);

        protected void Install(IWindsorInstaller installer) => _container.Install(installer);

        /// <summary>
        /// Sets the session's credentials; with a wrong password and an expired ticket every call answers InvalidTicket.
        /// </summary>
        protected void ConnectionSettings(string password)
        {
            DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = Settings(password);
            DocuBoard.Common.Extensions.TicketManager.Ticket = "expired";
        }

        protected ConnectionSettings Settings(string password) => new ConnectionSettings
        {
            WebserviceUrl = Fixture.Url,
            Username = BradefenServerFixture.UserName,
            Password = password
        };
    }
}
