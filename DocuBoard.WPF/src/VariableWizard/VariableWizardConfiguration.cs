/*
 * Builds the page sequences for the variable wizard, one static factory per wizard kind, each
 * returning a VariableWizardConfiguration that holds a display name and the first page of its
 * chain. Each factory resolves page view models and end actions from the Caliburn.Micro IoC
 * container and links them with the fluent StartConfigure, NextPage,
 * AutoEnablePageWhenDataReceived, ConfigureActions and EndConfigure calls. Feature switches in
 * Setup.Features insert optional site selection and scheduling pages. Most chains close with
 * summary, status and final report pages. The deployment factory splits into three branches after
 * a choice page, and the job template factory first queries the customer service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.Actions.Inventory.ActiveDirectory;
using DocuBoard.BL.VariableWizard.Actions.Inventory.AuthorizationAnalysis;
using DocuBoard.BL.VariableWizard.Actions.Inventory.BackupSystem;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DHCP;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DNS;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Exchange;
using DocuBoard.BL.VariableWizard.Actions.Inventory.HyperV;
using DocuBoard.BL.VariableWizard.Actions.Inventory.IIS;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Igel;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Linux;
using DocuBoard.BL.VariableWizard.Actions.Inventory.MsSql;
using DocuBoard.BL.VariableWizard.Actions.Inventory.NetworkDiscovery;
using DocuBoard.BL.VariableWizard.Actions.Inventory.PrinterCount;
using DocuBoard.BL.VariableWizard.Actions.Inventory.EvteTo;
using DocuBoard.BL.VariableWizard.Actions.MacInventory;
using DocuBoard.BL.VariableWizard.Actions.SnmpInventory;
using DocuBoard.BL.VariableWizard.Actions.Uninstallation;
using DocuBoard.BL.VariableWizard.Actions.WindowsInventory;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Contracts.Backup;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.ActiveDirectoryFilter;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.AdministratorLogin;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.CustomerSelection;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.DeploymentJobManagement.AssignJobToDevices;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ChooseInstallationKind;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.NewSoftware;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent.DeviceSelection;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.EulaAcceptment;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.ActiveDirectory;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DHCP;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DNS;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Exchange;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.HyperV;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.IIS;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Linux;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.LocalWindowsInventory;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.AuthorizationAnalysis;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MacInventory;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.MsSql;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.PrinterCount;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.SnmpInventory;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.EvteTo;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithAd;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithoutAd;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.SiteSelection;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Status;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Summary;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Scheduler;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Igel;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.BackupSystem;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.InventoryTypeSelection;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.NetworkDiscovery;

namespace DocuBoard.WPF.Views.VariableWizard
{
	/// <summary>
	/// Holds the result of one factory call. The members can only be set from inside this class, so
	/// a caller gets a value only through one of the static factories below.
	/// </summary>
	public class VariableWizardConfiguration
	{
		/// <summary>
		/// Entry point of the configured chain, the value returned by the last EndConfigure call of
		/// the factory that built this object.
		/// </summary>
		public VariableWizardPage FirstVariableWizardPage { get; private set; }
		/// <summary>
		/// Localized title of the wizard, read from Resources.LocalizedStrings. Some factories
		/// reuse another wizard's resource key rather than having their own.
		/// </summary>
		public string WizardDisplayName { get; private set; }

		/// <summary>
		/// Only asynchronous factory, because it may need a customer lookup before it can decide
		/// which page the chain starts on. The selected template feeds three places: the job
		/// assignment page receives converted wizard data, the end action is initialized with it,
		/// and its CustomerI3D decides whether customer selection is shown.
		/// </summary>
		public static async Task<VariableWizardConfiguration> SetCreateJobFromJobTemplatePages(PatchManagementDeployableJobDTO selectedJobTemplate)
		{
			// Configuration object is created first with only its title, and
			// FirstVariableWizardPage is filled in once the chain below has been built.
			VariableWizardConfiguration jobTemplateWizardConfiguration = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.JobAusVorlageErstellen
			};

			// Job assignment page is resolved before any branching, because it must receive the
			// converted template data whether or not the customer is already known.
			var assignJobToDevicesPage = IoC.Get<AssignJobToDevicesViewModel>();
			// Page passes itself as both source and target of the push. The
			// ConvertJobTemplateToJobWizardData wraps the template so the page gets it as wizard
			// data rather than as the raw DTO.
			assignJobToDevicesPage.BaseOnOtherPagePushData(assignJobToDevicesPage, new ConvertJobTemplateToJobWizardData(selectedJobTemplate));

			// Flag starts true and becomes false only when the template names a customer. While it
			// is true, the chain below begins with the customer selection page.
			var skipCustomerSelection = true;
			if (selectedJobTemplate.CustomerI3D.HasValue)
			{
				// Looks up a single entry (page 1, one per page) whose I3D matches the template's
				// customer.
				var response = await IoC.Get<Contracts.Bradefen.ICustomerService>().SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest()
				{
					Filter = new AccountSearchFilter()
					{
						AccountI3DList = new List<int>()
						{
							selectedJobTemplate.CustomerI3D.Value
						}
					},
					EntriesPerPage = 1,
					Page = 1
				});
				// Result is read straight from response.Data, so the code depends on the service
				// returning a populated Data object for this request.
				var customers = response.Data.Result;


				// FirstOrDefault takes the single requested account. If the search returns no
				// entries, the default value is wrapped and pushed instead. The push stands in for
				// what the customer selection page would otherwise supply.
				assignJobToDevicesPage.BaseOnOtherPagePushData( assignJobToDevicesPage, new InventoryWizardPageCustomerSelected(customers.FirstOrDefault()));
				// Customer data has now been pushed, so the chain can start directly at the job
				// assignment page.
				skipCustomerSelection = false;
			}

			// With no template customer, customer selection comes first, and the assignment page
			// waits on both the customer and the converted template data. With a known customer,
			// the assignment page's own StartConfigure becomes the start, and no auto-enable types
			// are registered for it.
			var firstPages = skipCustomerSelection ? IoC.Get<CustomerSelectionViewModel>().StartConfigure.NextPage(assignJobToDevicesPage).AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(ConvertJobTemplateToJobWizardData)) : assignJobToDevicesPage.StartConfigure;
			// End action is resolved here and given the template before it joins the chain, so it
			// already carries the template when the wizard later runs it.
			var generateJobEndAction = IoC.Get<GenerateJobEndAction>();
			generateJobEndAction.Initialize(selectedJobTemplate);

			// Whichever start was chosen, the generate-job end action is attached at the point
			// reached by firstPages, which in both cases ends with the job assignment page. The
			// chain then passes through the EULA acceptance, summary, status and final report
			// pages.
			jobTemplateWizardConfiguration.FirstVariableWizardPage = firstPages
                                        .ConfigureActions.AddEndAction(generateJobEndAction)
										.EndConfigureActions()
                                        .NextPage(IoC.Get<AcceptEulaForPackagesViewModel>())
										.NextPage(IoC.Get<SummaryViewModel>())
										.NextPage(IoC.Get<StatusViewModel>())
										.NextPage(IoC.Get<FinalReportViewModel>())
										.EndConfigure();
			// Awaiting callers get the same object whose FirstVariableWizardPage was just
			// assigned.
			return jobTemplateWizardConfiguration;
		}

        /// <summary>
        /// Local Windows inventory: customer selection, optional site selection, the local
        /// inventory page gated on the customer, then the summary, status and final report pages.
        /// The Windows inventory end action is attached to the local inventory page.
        /// </summary>
        public static VariableWizardConfiguration SetLocalWindowsInventoryPages()
		{
			// Builder value is held in a variable because the optional site page must be spliced
			// in before the rest of the chain continues.
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			// Site selection is inserted only when the SiteLogic feature is on. Reassigning
			// startConfigure makes the following NextPage calls continue from the site page.
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Customer is the only auto-enable type here. No domain login page is part of this
			// chain.
			startConfigure = startConfigure
				.NextPage(IoC.Get<LocalInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<WindowsInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			// EndConfigure is called only once the whole chain is in place, and its result becomes
			// the configuration's first page.
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetLocalWindowsInventoryPages_LokaleInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Same shape as the local inventory chain, but with the Windows inventory page for
		/// machines outside Active Directory. It uses the same end action type.
		/// </summary>
		public static VariableWizardConfiguration SetWindowsInventoryWithoutAdPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if (Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Inventory page waits only on the customer selection. Its end action is the shared
			// WindowsInventoryWizardEndAction.
			startConfigure = startConfigure
				.NextPage(IoC.Get<WindowsInventoryWithoutAdViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<WindowsInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			// Resource key named for this method. SetWindowsInventoryWithAdPages uses the same
			// key, so both wizards show the same title.
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetWindowsInventoryWithoutAdPages_WindowsInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Active Directory based Windows inventory: login page, filter page, and inventory page,
		/// each step depending on more data than the last. An optional scheduling page appears
		/// after the summary.
		/// </summary>
		public static VariableWizardConfiguration SetWindowsInventoryWithAdPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if (Setup.Features.SiteLogic)
			{
                startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
            // Filter page needs the customer and the domain login. The inventory page additionally
            // needs the filter result, ActiveDirectoryFilterWizardData, so it cannot be enabled
            // before the filter page has produced it.
            startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<ActiveDirectoryFilterViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(InventoryWizardPageDomainLoginSelected))
				.NextPage(IoC.Get<WindowsInventoryWithAdViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(ActiveDirectoryFilterWizardData), typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<WindowsInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>());
			// With ScheduledIntentory on, the scheduling page sits between summary and status. It
			// waits on the same three inputs plus WizardActionsToRunData.
			if (Setup.Features.ScheduledIntentory)
			{
                startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
				                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(InventoryWizardPageDomainLoginSelected), typeof(ActiveDirectoryFilterWizardData), typeof(WizardActionsToRunData));
			}
			// Status and final report come last whether or not the scheduling page was inserted.
			startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			// Title comes from the WithoutAd resource key. See SetWindowsInventoryWithoutAdPages.
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetWindowsInventoryWithoutAdPages_WindowsInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

        /// <summary>
        /// SNMP inventory needs no domain login. Its inventory page waits only on the customer, and
        /// scheduling is optional as in the AD variant.
        /// </summary>
        public static VariableWizardConfiguration SetSnmpInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			startConfigure = startConfigure
				.NextPage(IoC.Get<SnmpInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<SnmpInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>());
			// Scheduling page for SNMP waits on the customer and WizardActionsToRunData only,
			// since no login or filter data exist in this chain.
			if (Setup.Features.ScheduledIntentory)
			{
                startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
                    .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(WizardActionsToRunData));
            }
			startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
                .NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetSnmpInventoryPages_SNMPSysteme,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

        /// <summary>
        /// Mac inventory follows the same pattern as SNMP: customer-gated inventory page, summary,
        /// optional scheduling page, status and report.
        /// </summary>
        public static VariableWizardConfiguration SetMacInventoryPages()
		{
            var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
            if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
            startConfigure = startConfigure
				.NextPage(IoC.Get<MacInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<MacInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>());
			// Feature check happens after Summary has been chained, so the scheduling page lands
			// between summary and status.
			if (Setup.Features.ScheduledIntentory)
			{
                startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
                    .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(WizardActionsToRunData));
            }
			startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
                .NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetMacInventoryPages_MacInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

        /// <summary>
        /// Exchange inventory adds a domain login page, and the Exchange page waits on both the
        /// login and the customer.
        /// </summary>
        public static VariableWizardConfiguration SetExchangeInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Login page itself registers no auto-enable types here. Only the Exchange page that
			// follows it does.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<ExchangeInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<ExchangeInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetExchangeInventoryPages_ExchangeInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// MS SQL inventory shows the domain login page, but its inventory page registers only the
		/// customer type, not the domain login.
		/// </summary>
		public static VariableWizardConfiguration SetMsSqlInventoryPages()
		{
            var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
            if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// End action for SQL inventory is attached to the SQL page, which precedes summary,
			// status and report.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<MsSqlInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<MsSqlInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetMsSqlInventoryPages_SQLInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

        /// <summary>
        /// IIS inventory: login page then the IIS page, which waits on both customer and domain
        /// login, like the Exchange chain.
        /// </summary>
        public static VariableWizardConfiguration SetIISInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<IISInventoryViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<IISInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetIISInventoryPages_IISInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// EvteTo inventory shows a login page, but only the customer gates its inventory page.
		/// </summary>
		public static VariableWizardConfiguration SetEvteToInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Chain follows the MS SQL pattern: login page, then an inventory page registering
			// only the customer type.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<EvteToInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<EvteToInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetEvteToInventoryPages_EvteToInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

        /// <summary>
        /// DNS inventory splits the gating across two pages: the login page waits for the customer,
        /// and the DNS page waits for the domain login.
        /// </summary>
        public static VariableWizardConfiguration SetDNSInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
            // Because the login page is itself gated on the customer, the DNS page can only
            // receive a domain login once a customer has been chosen.
            startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
				.NextPage(IoC.Get<DNSInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<DNSInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetDNSInventoryPages_DNSInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Hyper-V inventory: login page, then a Hyper-V page gated only on the customer.
		/// </summary>
		public static VariableWizardConfiguration SetHyperVInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// HyperV end action runs for the Hyper-V page. No scheduling option is offered in this
			// chain.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<HypervInventoryViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<HypervInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetHyperVInventoryPages_HyperVInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// DHCP inventory uses the same two-step gating as DNS: customer for the login page, domain
		/// login for the DHCP page.
		/// </summary>
		public static VariableWizardConfiguration SetDHCPInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
				.NextPage(IoC.Get<DHCPInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<DHCPInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetDHCPInventoryPages_DHCPInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

        /// <summary>
        /// Linux inventory needs no domain login. It has a customer-gated inventory page and the
        /// optional scheduling page.
        /// </summary>
        public static VariableWizardConfiguration SetLinuxInventoryPages()
        {
            var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
            if(Setup.Features.SiteLogic)
            {
                startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
            }
            startConfigure = startConfigure
                .NextPage(IoC.Get<LinuxInventoryViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<LinuxInventoryWizardEndAction>())
                .EndConfigureActions()
                .NextPage(IoC.Get<SummaryViewModel>());
            // Scheduling page waits on the customer and WizardActionsToRunData, matching the SNMP
            // and Mac chains.
            if(Setup.Features.ScheduledIntentory)
            {
                startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
                    .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(WizardActionsToRunData));
            }
            startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
                .NextPage(IoC.Get<FinalReportViewModel>());

            VariableWizardConfiguration wizardPageProgram = new()
            {
                WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetLinuxInventoryPages_LinuxInventarisierung,
                FirstVariableWizardPage = startConfigure.EndConfigure()
            };
            return wizardPageProgram;
        }

        /// <summary>
        /// Authorization analysis: unlike most factories here, it builds the chain directly from
        /// customer selection with no SiteLogic check, so no site page appears even with that
        /// feature on.
        /// </summary>
        public static VariableWizardConfiguration SetAuthorizationAnalysisPages()
		{
			// Analysis page receives its two auto-enable types through two separate
			// AutoEnablePageWhenDataReceived calls, the customer and then the domain login. The
			// login page before it is gated on the customer.
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .NextPage(IoC.Get<AuthorizationAnalysisInventoryViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<AuthorizationAnalysisWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>());
			// Scheduling page for this chain also waits on the domain login, since the analysis
			// depends on it.
			if (Setup.Features.ScheduledIntentory)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
					.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(InventoryWizardPageDomainLoginSelected), typeof(WizardActionsToRunData));
			}
			startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
										   .NextPage(IoC.Get<FinalReportViewModel>());

			// Title comes from a resource key belonging to the analysis view model rather than to
			// this class.
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.AuthorisationAnalysisViewModel_NTFSSecurity,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Printer counter inventory: customer-gated page, summary, optional scheduling, status and
		/// report. It needs no login page.
		/// </summary>
		public static VariableWizardConfiguration SetPrinterCountPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			startConfigure = startConfigure
				.NextPage(IoC.Get<PrinterCountInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<PrinterCountWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>());
			if (Setup.Features.ScheduledIntentory)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
					.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(WizardActionsToRunData));
			}
			startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
										   .NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.PrinterCountViewModel_PrinterCountViewModel_Zählerstände,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Active Directory inventory has no dedicated inventory page. The end action is attached
		/// to the filter page, which is the last page before summary.
		/// </summary>
		public static VariableWizardConfiguration SetActiveDirectoryInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Login page waits on the customer, and the filter page waits on the domain login the
			// login page provides.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
				.NextPage(IoC.Get<ActiveDirectoryFilterViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<ActiveDirectoryInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetActiveDirectoryInventoryPages_ActiveDirectoryInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Basic scan: after customer selection comes the inventory type selection page. The
		/// optional site page follows the type page, unlike the single-inventory chains where it
		/// follows customer selection.
		/// </summary>
		public static VariableWizardConfiguration SetInventoryBasicScanPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure
				.NextPage(IoC.Get<InventoryTypeSelectionViewModel>());
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// DHCP and MS SQL pages each carry their own end action, so a finished wizard has both
			// actions configured. DHCP waits on the domain login, while SQL waits only on the
			// customer.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<DHCPInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<DHCPInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<MsSqlInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<MsSqlInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			// Title is taken from a ribbon resource key rather than one named after this class.
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.ShellViewModel_CreateRibbon_GrundlagenScan,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Whole network scan chains every inventory page in sequence after type selection, each
		/// with its own end action. The display name is set first, and the first page is assigned
		/// at the end.
		/// </summary>
		public static VariableWizardConfiguration SetWholeNetworkInventoryPages()
		{
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetWholeNetworkInventoryPages_NetzwerkGesamtscan
			};

			// Four backup pages are prepared before the chain is built. Each variable is
			// initialized with a different SupportedBackupProducts value so the four steps cover
			// Veeam, Acronis, ArchiTIRIS and Unitrend.
			var backupInventoryVeeamPage = IoC.Get<BackupSystemInventoryViewModel>();
			                backupInventoryVeeamPage.Initialize(SupportedBackupProducts.Veeam);
			var backupInventoryAcronisPage = IoC.Get<BackupSystemInventoryViewModel>();
			                backupInventoryAcronisPage.Initialize(SupportedBackupProducts.Acronis);
			var backupInventoryArchiTirisPage = IoC.Get<BackupSystemInventoryViewModel>();
			                backupInventoryArchiTirisPage.Initialize(SupportedBackupProducts.ArchiTIRIS);
			var backupInventoryUnitrendPage = IoC.Get<BackupSystemInventoryViewModel>();
			                backupInventoryUnitrendPage.Initialize(SupportedBackupProducts.Unitrend);

			// Type selection page comes second here too, and the optional site page follows it.
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure
				.NextPage(IoC.Get<InventoryTypeSelectionViewModel>());
			if(Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Order and gating mirror the single-inventory factories: filter on domain login, AD
			// inventory on filter plus login, Windows on customer plus filter plus login, then
			// DHCP, DNS, SNMP, SQL, Exchange, EvteTo, Hyper-V, IIS and the four backup pages.
			// Every backup page gets its own BackupSystemInventoryWizardEndAction instance
			// request.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<ActiveDirectoryFilterViewModel>())
                .AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
				.NextPage(IoC.Get<ActiveDirectoryInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(ActiveDirectoryFilterWizardData), typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<ActiveDirectoryInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<WindowsInventoryWithAdViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(ActiveDirectoryFilterWizardData), typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<WindowsInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<DHCPInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<DHCPInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<DNSInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<DNSInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SnmpInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<SnmpInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<MsSqlInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<MsSqlInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<ExchangeInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<ExchangeInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<EvteToInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<EvteToInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<HypervInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<HypervInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<IISInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddEndAction(IoC.Get<IISInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(backupInventoryVeeamPage)
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<BackupSystemInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(backupInventoryAcronisPage)
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<BackupSystemInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(backupInventoryArchiTirisPage)
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<BackupSystemInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(backupInventoryUnitrendPage)
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<BackupSystemInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>());
			// Scheduling page waits on all four data types used by the preceding pages: customer,
			// domain login, AD filter and actions to run.
			if (Setup.Features.ScheduledIntentory)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<ScheduledInventoryViewModel>())
					.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected), typeof(InventoryWizardPageDomainLoginSelected), typeof(ActiveDirectoryFilterWizardData), typeof(WizardActionsToRunData));
			}
			startConfigure = startConfigure.NextPage(IoC.Get<StatusViewModel>())
										   .NextPage(IoC.Get<FinalReportViewModel>());

			// Assigned after the chain is complete, since the object was created before the backup
			// pages were prepared.
			wizardPageProgram.FirstVariableWizardPage = startConfigure.EndConfigure();
			return wizardPageProgram;
		}

		/// <summary>
		/// Single backup inventory for the product passed in. The page is initialized with that
		/// product before it joins the chain, as in the whole network scan.
		/// </summary>
		public static VariableWizardConfiguration SetBackupInventoryPages(SupportedBackupProducts backupProduct)
		{
			// Same page type as the four whole-network backup pages, configured here by the
			// backupProduct argument instead of a fixed value.
			var page = IoC.Get<BackupSystemInventoryViewModel>();
			                page.Initialize(backupProduct);

			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if (Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			// Login page is shown, but the backup page registers only the customer as its
			// auto-enable type.
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(page)
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<BackupSystemInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetBackupInventoryPages_BackupInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Software deployment builds three separate page branches first, then a main chain whose
		/// choice page selects one of them at run time. It has no SiteLogic check.
		/// </summary>
		public static VariableWizardConfiguration SetDeploymentPages()
		{
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetDeploymentPages_Softwareverteilung
			};

			// Status and final report are built once as their own chain and reused as the tail of
			// all three branches.
			var standardEndPages = IoC.Get<StatusViewModel>().StartConfigure
				.NextPage(IoC.Get<FinalReportViewModel>())
				.EndConfigure();

			// EULA page is built once and shared by the new-software and update branches. It
			// carries two end actions, logging the EULA and deploying.
			// AddPreviousActionAsDependency is applied after the deploy action is added.
			var acceptEulaPage = IoC.Get<AcceptEulaForPackagesViewModel>().StartConfigure
				.ConfigureActions
				.AddEndAction(IoC.Get<LogDeploymentEulaEndAction>())
                .AddEndAction(IoC.Get<DeployWithDomainEndAction>())
				.AddPreviousActionAsDependency()
				.EndConfigureActions()
				.EndConfigure();

			// New packages branch: the package page waits on domain login, customer, and the
			// loaded device and package data, then goes to EULA, summary and the shared end pages.
			var newSoftwarePages = IoC.Get<PackageDeploymentViewModel>().StartConfigure
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected),
					typeof(DeploymentDevicesLoadedData), typeof(DeploymentPackagesLoadedData))
				.NextPage(acceptEulaPage)
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(standardEndPages)
				.EndConfigure();
			// Update branch has the same shape and the same four auto-enable types as the new
			// packages branch, differing only in its first page.
			var softwareUpdatePages = IoC.Get<AvailableUpdatesDeploymentViewModel>().StartConfigure
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected),
					typeof(DeploymentDevicesLoadedData), typeof(DeploymentPackagesLoadedData))
				.NextPage(acceptEulaPage)
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(standardEndPages)
				.EndConfigure();
			// Agent branch skips the EULA page. It runs configuration and device selection,
			// summary, then a scheduling page switched to agent mode by SetIsAgentDeployment,
			// which carries the deploy end action before the shared end pages.
			var zenvirixAgentPages = IoC.Get<ZenvirixAgentConfigurationViewModel>().StartConfigure
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected))
				.NextPage(IoC.Get<ZenvirixAgentDeviceSelectionViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected))
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<ScheduledInventoryViewModel>().SetIsAgentDeployment())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<DeployWithDomainEndAction>())
				.EndConfigureActions()
				.NextPage(standardEndPages)
				.EndConfigure();

			// Main chain: customer, login, then the installation kind page gated on the domain
			// login. That page also runs LoadDeploymentWithDomainDataWithPageAction, a with-page
			// action rather than an end action.
			wizardPageProgram.FirstVariableWizardPage = IoC.Get<CustomerSelectionViewModel>().StartConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<ChooseInstallationKindViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected))
                .ConfigureActions.AddWithPageAction(IoC.Get<LoadDeploymentWithDomainDataWithPageAction>())
                .EndConfigureActions()
                .GetNextPageLogic(page => {
                    // Branch selector receives the page and checks its InstallationKind. For
                    // example, a ChooseInstallationKindViewModel set to ZenvirixAgent fails the
                    // first test, passes the second and returns zenvirixAgentPages.
                    if (page is ChooseInstallationKindViewModel viewModel && viewModel.InstallationKind == DeploymentInstallationKind.NewPackages)
                        return newSoftwarePages;
                    // Kind is read again through a second pattern variable. Both tests need the
                    // page to be a ChooseInstallationKindViewModel.
                    if (page is ChooseInstallationKindViewModel up && up.InstallationKind == DeploymentInstallationKind.ZenvirixAgent)
						return zenvirixAgentPages;

					// Fallback: any other kind, or a page of another type, leads to the update
					// branch.
					return softwareUpdatePages;
                }, nameof(DeploymentWizardPageKindChosen))
				.EndConfigure();

			return wizardPageProgram;
		}

		/// <summary>
		/// Uninstallation: customer, login, an uninstall page gated on domain login and customer
		/// with its end action, then summary, status and report. There is no site or scheduling
		/// option.
		/// </summary>
		public static VariableWizardConfiguration SetUninstallPages()
		{
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetUninstallPages_SoftwareDeinstallieren
			};

			wizardPageProgram.FirstVariableWizardPage = IoC.Get<CustomerSelectionViewModel>().StartConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<SoftwareUninstallationViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageDomainLoginSelected), typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<UninstallSoftwareEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>())
				.EndConfigure();

			return wizardPageProgram;
		}

		/// <summary>
		/// Igel inventory: login page, then an Igel page gated only on the customer, with its end
		/// action, summary, status and report.
		/// </summary>
		public static VariableWizardConfiguration SetIgelInventoryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if (Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			startConfigure = startConfigure
				.NextPage(IoC.Get<ActiveDirectoryLoginViewModel>())
				.NextPage(IoC.Get<IgelInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<IgelInventoryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetIgelInventoryPages_IgelInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}

		/// <summary>
		/// Network discovery needs no login page. Its inventory page waits on the customer and
		/// carries the discovery end action.
		/// </summary>
		public static VariableWizardConfiguration SetNetworkDiscoveryPages()
		{
			var startConfigure = IoC.Get<CustomerSelectionViewModel>().StartConfigure;
			if (Setup.Features.SiteLogic)
			{
				startConfigure = startConfigure.NextPage(IoC.Get<SiteSelectionViewModel>());
			}
			startConfigure = startConfigure
				.NextPage(IoC.Get<NetworkDiscoveryInventoryViewModel>())
				.AutoEnablePageWhenDataReceived(typeof(InventoryWizardPageCustomerSelected))
                .ConfigureActions.AddEndAction(IoC.Get<NetworkDiscoveryWizardEndAction>())
				.EndConfigureActions()
				.NextPage(IoC.Get<SummaryViewModel>())
				.NextPage(IoC.Get<StatusViewModel>())
				.NextPage(IoC.Get<FinalReportViewModel>());

			// Title reuses the local Windows inventory resource key, so this wizard shows the same
			// name as SetLocalWindowsInventoryPages.
			VariableWizardConfiguration wizardPageProgram = new()
			{
				WizardDisplayName = Resources.LocalizedStrings.VariableWizardConfiguration_SetLocalWindowsInventoryPages_LokaleInventarisierung,
				FirstVariableWizardPage = startConfigure.EndConfigure()
			};
			return wizardPageProgram;
		}
	}
}
