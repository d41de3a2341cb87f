/*
 * Backs the agent ticket preconfiguration settings screen, whose view class holds no logic of its
 * own. Initialize loads the stored configuration first, resolves its main and two sub-category IDs
 * against the helpdesk category tree, and then initializes the mail template and editor group
 * child view models. IsLoading stays true across that whole sequence. Save writes the three
 * selected category IDs and the mail templates, then merges both results into one.
 */
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Documents;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.Logging;
using DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentEditorGroup;
using DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentTicketMailTemplate;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.TicketPreConfiguration
{
	/// <summary>
	/// Interaction logic for TicketPreConfigurationView.xaml
	/// </summary>
	public partial class TicketPreConfigurationView : UserControl
	{
		public TicketPreConfigurationView()
		{
			InitializeComponent();
		}
	}

	public class TicketPreConfigurationViewModel : Screen
	{
		private readonly IAgentTicketPreConfigurationService _ticketPreConfigurationService;
		private readonly IHelpdeskCategoriesService _helpdeskCategoriesService;
		private List<BradefenConnectionHelpdeskCategoryDTO> _categoriesList;
		private BradefenConnectionHelpdeskCategoryDTO _selectedItemMain;
		private BradefenConnectionHelpdeskCategoryDTO _selectedItemSubOne;
		private BradefenConnectionHelpdeskCategoryDTO _selectedItemSubTwo;
		private bool _isLoading;

		public TicketPreConfigurationViewModel(IAgentTicketPreConfigurationService ticketPreConfigurationService,
			IHelpdeskCategoriesService helpdeskCategoriesService)
		{
			_ticketPreConfigurationService = ticketPreConfigurationService;
			_helpdeskCategoriesService = helpdeskCategoriesService;
			// The child view models come from the Caliburn.Micro IoC container rather than from
			// constructor parameters.
			AgentTicketMailTemplatesViewModel = IoC.Get<AgentTicketMailTemplatesViewModel>();
			AgentTicketEditorGroupViewModel = IoC.Get<AgentTicketEditorGroupViewModel>();
		}

		public async Task Initialize()
		{
			IsLoading = true;
			var config = await LoadTicketPreConfiguration();
			// The configuration is loaded first and passed in because category selection needs its
			// stored IDs. A null config leaves all three selections unset.
			await LoadHelpdeskCategories(config);
			await AgentTicketMailTemplatesViewModel.Initialize();
			await AgentTicketEditorGroupViewModel.Initialize();
			IsLoading = false;
		}

		private async Task LoadHelpdeskCategories(AgentTicketPreConfigurationDTO config)
		{
			var result = await _helpdeskCategoriesService.GetHelpdeskCategories();
			if (result.IsSuccess)
			{
				// Only the top level is sorted by name. Sub-category order is left as the service
				// returns it.
				CategoriesList = result.Data.OrderBy(x => x.Name).ToList();
				if (config != null)
				{
					SelectedItemMain = CategoriesList?.FirstOrDefault(x => x.I3D == config.MainCategoryI3D);
					// Each level is searched only inside the category selected above it, so an ID
					// that doesn't belong there yields null. For example, if no main category
					// matches, both sub-selections become null too.
					SelectedItemSubOne =
						SelectedItemMain?.SubCategories.FirstOrDefault(x => x.I3D == config.SubCategoryOneI3D);
					SelectedItemSubTwo =
						SelectedItemSubOne?.SubCategories.FirstOrDefault(x => x.I3D == config.SubCategoryTwoI3D);
				}
			}
		}

		public List<BradefenConnectionHelpdeskCategoryDTO> CategoriesList
		{
			get => _categoriesList;
			set => Set(ref _categoriesList, value);
		}

		public BradefenConnectionHelpdeskCategoryDTO SelectedItemMain
		{
			get => _selectedItemMain;
			set => Set(ref _selectedItemMain, value);
		}

		public BradefenConnectionHelpdeskCategoryDTO SelectedItemSubOne
		{
			get => _selectedItemSubOne;
			set => Set(ref _selectedItemSubOne, value);
		}

		public BradefenConnectionHelpdeskCategoryDTO SelectedItemSubTwo
		{
			get => _selectedItemSubTwo;
			set => Set(ref _selectedItemSubTwo, value);
		}

		public bool IsLoading
		{
			get => _isLoading;
			set => Set(ref _isLoading, value);
		}

		public AgentTicketMailTemplatesViewModel AgentTicketMailTemplatesViewModel { get; set; }
		public AgentTicketEditorGroupViewModel AgentTicketEditorGroupViewModel { get; set; }

		private async Task<AgentTicketPreConfigurationDTO> LoadTicketPreConfiguration()
		{
			var result = await _ticketPreConfigurationService.GetAgentTicketPreConfiguration();
			// A failed load is logged at Info level as the localized message followed by the
			// service message. Returning null makes category selection skip the stored IDs.
			if (!result.IsSuccess)
			{
				DocuBoardLogging.DocuBoardBllLogger.Info(DocuBoard.Localization.Resources.Agent_Config_Load_Error + result.Message);
				return null;
			}

			return result.Data;
		}

		public async Task<Result> Save()
		{
			// Unselected levels are saved as 0. For example, a main category with no sub-category
			// chosen saves SubCategoryOneI3D = 0 and SubCategoryTwoI3D = 0.
			var mainConfigResult = await _ticketPreConfigurationService.SaveOrUpdateAgentTicketPreConfiguration(
				new AgentTicketPreConfigurationDTO()
				{
					MainCategoryI3D = SelectedItemMain?.I3D ?? 0,
					SubCategoryOneI3D = SelectedItemSubOne?.I3D ?? 0,
					SubCategoryTwoI3D = SelectedItemSubTwo?.I3D ?? 0,
				});
			// The mail templates are saved after the configuration call returns, whether or not it
			// succeeded, and both outcomes go to MergeResults.
			var mailTemplateResult = await AgentTicketMailTemplatesViewModel.SaveMailTemplates();
			return Result.MergeResults(new List<Result>()
			{
				mainConfigResult,
				mailTemplateResult
			});
		}
	}
}
