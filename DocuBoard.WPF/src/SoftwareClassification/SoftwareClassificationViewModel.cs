/*
 * Lets the user give installed software a classification and a DSGVO flag, with the software
 * grouped by publisher and changes held until they are saved. LoadCommandImpl fetches
 * applications, classifications and classified products from the two services, builds a tree of
 * root ClassificationViewModel items and groups ClassificationSoftwareViewModel items by
 * publisher. The selected publishers and State feed RefreshSoftwareFilter, which rebuilds
 * FilteredSoftware on a worker thread, and each edit command ends by starting that refresh again.
 * Edits change the in-memory _classificationProducts list and queue entries in _toSave or
 * _toRemove for SaveCommandImpl, while loading and closing ask before a non-empty queue is
 * dropped. Initialize must be awaited after construction to load data and select all publishers.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.SoftwareClassification.AssignSoftwareClassification;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls;
using DocuBoard.WPF.Architecture.Attributes;
using DocuBoard.WPF.Extensions;
using GarteRex.Common.Extensions;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
	[View(typeof(SoftwareClassificationView))]
	public class SoftwareClassificationViewModel : Screen
	{
		#region DataFields

		private readonly IAssetManagementServerService _assetManagementServerService;
		private readonly ISoftwareClassificationService _softwareClassificationService;
		private readonly IWindowManager _windowManager;
		private readonly IMessageManager _messageManager;

		/// <summary>
		/// After a load, holds only the applications whose Publisher is not blank or whitespace.
		/// </summary>
		private IList<AssetManagementApplicationLiteDTO> _softwareBase;
		private ObservableCollection<AssetManagementApplicationClassificationsDTO> _classifications;
		/// <summary>
		/// Product-to-classification entries; every lookup in this class matches Product against
		/// Software.DisplayName and takes the first match.
		/// </summary>
		private ObservableCollection<AssetManagementApplicationClassificationProductsDTO> _classificationProducts;

		private ObservableCollection<ClassificationSoftwareViewModel> _selectedSoftware;
		private ObservableCollection<SoftwarePublisher> _publisher;
		private ObservableCollection<SoftwarePublisher> _selectedPublisher;
		private ObservableCollection<ClassificationViewModel> _classificationViewModels;

		/// <summary>
		/// Pending server calls; entries are added once per action without checking, so an entry
		/// edited twice is queued twice and sent twice.
		/// </summary>
		private List<AssetManagementApplicationClassificationProductsDTO> _toRemove;
		private List<AssetManagementApplicationClassificationProductsDTO> _toSave;

		private SoftwareClassificationFilterState _state;
		private bool _isLoadingData;
		private string _loadingDataContent;
		private bool _isFilteringData;
		private List<ClassificationSoftwareViewModel> _filteredSoftware;

		#endregion

		#region PropertyFields

		public bool IsFilteringData
		{
			get => _isFilteringData;
			set => Set(ref _isFilteringData, value);
		}

		public bool IsLoadingData
		{
			get => _isLoadingData;
			set => Set(ref _isLoadingData, value);
		}

		public string LoadingDataContent
		{
			get => _loadingDataContent;
			set => Set(ref _loadingDataContent, value);
		}

		public ObservableCollection<ClassificationViewModel> Classifications
		{
			get => _classificationViewModels;
			set => Set(ref _classificationViewModels, value);
		}

		public List<ClassificationSoftwareViewModel> FilteredSoftware
		{
			get => _filteredSoftware;
			set => Set(ref _filteredSoftware, value);
		}

		public ObservableCollection<ClassificationSoftwareViewModel> SelectedSoftware
		{
			get => _selectedSoftware;
			set => Set(ref _selectedSoftware, value);
		}

		public ObservableCollection<SoftwarePublisher> Publisher
		{
			get => _publisher;
			set => Set(ref _publisher, value);
		}

		public ObservableCollection<SoftwarePublisher> SelectedPublisher
		{
			get => _selectedPublisher;
			set
			{
				Set(ref _selectedPublisher, value);
				// PublisherChanged runs on every assignment, even when Set returns false because
				// the value is unchanged.
				PublisherChanged();
			}
		}

		public SoftwareClassificationFilterState State
		{
			get => _state;
			set
			{
				if (Set(ref _state, value))
				{
					// Refreshes only when the state really changes; Forget starts the refresh
					// without awaiting it, so the setter returns before FilteredSoftware is
					// updated.
					RefreshSoftwareFilter().Forget();
				}
			}
		}

		#endregion

		#region Commands

		public ICommand SaveCommand { get; set; }

		public ICommand LoadCommand { get; set; }

		public ICommand SetClassificationCommand { get; set; }

		public ICommand RemoveClassificationCommand { get; set; }

		public ICommand ClassificationCommand { get; set; }

		public ICommand AssignClassificationCommand { get; set; }

		public ICommand SetPublisherClassificationCommand { get; set; }

		public ICommand RemovePublisherClassificationCommand { get; set; }

		public ICommand SearchSoftwareCommand { get; set; }

		public ICommand FlagAsDsgvo { get; set; }

		public ICommand UnflagAsDsgvo { get; set; }

		#endregion

		public SoftwareClassificationViewModel(IAssetManagementServerService assetManagementServerService, ISoftwareClassificationService softwareClassificationService, IWindowManager windowManager, IMessageManager messageManager)
		{
			_assetManagementServerService = assetManagementServerService;
			_softwareClassificationService = softwareClassificationService;
			_windowManager = windowManager;
			_messageManager = messageManager;

			DisplayName = LocalizedStrings.ShellViewModel_CreateRibbon_SoftwareKlassifizierung;

			InitLists();
			InitCommands();

			// This handler is bound to the collection created in InitLists; Initialize binds the
			// collection it assigns in the same way.
			SelectedPublisher.CollectionChanged += (s, e) => { PublisherChanged(); };
		}

		private void InitCommands()
		{
			SaveCommand = new AsyncCommand(SaveCommandImpl, CanSaveCommand);
			LoadCommand = new AsyncCommand(LoadCommandImpl);
			SetClassificationCommand = new DelegateCommand<ClassificationViewModel>(SetClassificationImpl);
			RemoveClassificationCommand = new DelegateCommand(RemoveClassificationImpl);
			ClassificationCommand = new AsyncCommand(ClassificationImpl);
			AssignClassificationCommand = new AsyncCommand(AssignClassification, IsSoftwareSelected);
			SetPublisherClassificationCommand = new DelegateCommand<ClassificationViewModel>(SetPublisherClassificationImpl);
			RemovePublisherClassificationCommand = new DelegateCommand(RemovePublisherClassificationImpl);
			SearchSoftwareCommand = new DelegateCommand(SearchSoftwareImpl, CanSearchSoftware);
			FlagAsDsgvo = new AsyncCommand(FlagSoftwareAsDsgvo);
			UnflagAsDsgvo = new AsyncCommand(UnflagSoftwareAsDsgvo);
		}

		/// <summary>
		/// Runs before the constructor attaches its CollectionChanged handler, which needs
		/// SelectedPublisher to be non-null; the SelectedPublisher setter also starts a refresh
		/// over the still-empty selection.
		/// </summary>
		private void InitLists()
		{
			_softwareBase = new BindableCollection<AssetManagementApplicationLiteDTO>();
			_classifications = new BindableCollection<AssetManagementApplicationClassificationsDTO>();
			_classificationProducts = new BindableCollection<AssetManagementApplicationClassificationProductsDTO>();

			SelectedSoftware = new BindableCollection<ClassificationSoftwareViewModel>();
			Publisher = new BindableCollection<SoftwarePublisher>();
			SelectedPublisher = new BindableCollection<SoftwarePublisher>();
			Classifications = new BindableCollection<ClassificationViewModel>();

			_toRemove = new List<AssetManagementApplicationClassificationProductsDTO>();
			_toSave = new List<AssetManagementApplicationClassificationProductsDTO>();
		}

		#region ActivationLogic

		/// <summary>
		/// Setting State first starts a refresh over an empty selection; after loading, copying
		/// Publisher into a new SelectedPublisher selects every publisher, and that setter starts
		/// the refresh that fills FilteredSoftware.
		/// </summary>
		public async Task Initialize()
		{
			State = SoftwareClassificationFilterState.NonClassified;

			await LoadCommandImpl();

			SelectedPublisher = new ObservableCollection<SoftwarePublisher>(Publisher);
			SelectedPublisher.CollectionChanged += (s, e) => { PublisherChanged(); };

			NotifyOfPropertyChange(() => SelectedPublisher);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Fire-and-forget: the refresh runs on the thread pool and is not awaited, so callers
		/// carry on before FilteredSoftware changes.
		/// </summary>
		public void PublisherChanged()
		{
			Task.Run(() =>
			{
				return RefreshSoftwareFilter();
			});
		}

		private bool CanSaveCommand()
		{
			return _toSave.Count > 0 || _toRemove.Count > 0;
		}

		private async Task SaveCommandImpl()
		{
			// Saves go before removals, so an entry in both ends up removed; both lists are
			// cleared only when every call succeeded.
			foreach (var classificationProduct in _toSave)
			{
				// Calls are awaited one at a time; on the first error both lists stay intact, so
				// entries that were already saved are sent again on the next save.
				var result = await _softwareClassificationService.SetClassification(classificationProduct);
				if (result.IsError)
				{
					_messageManager.ShowError(result.Message, "Solution-Point", MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
			}

			foreach (var classificationProduct in _toRemove)
			{
				var result = await _softwareClassificationService.RemoveClassification(classificationProduct);
				if (result.IsError)
				{
					_messageManager.ShowError(result.Message, "Solution-Point", MessageBoxButton.OK, MessageBoxImage.Hand);
					return;
				}
			}

			_toRemove.Clear();
			_toSave.Clear();
		}

		/// <summary>
		/// With pending changes, Yes saves and No discards them, and both go on to reload; Cancel
		/// leaves the queues and the data untouched.
		/// </summary>
		private async Task LoadCommandImpl()
		{
			if (CanSaveCommand())
			{
				MessageBoxResult messageBoxResult = _messageManager.Show(string.Format(LocalizedStrings.SoftwareClassificationViewModel_LoadCommandImpl_GeänderteDatenWerdenVerworfen0ZuerstSpeichern, System.Environment.NewLine), LocalizedStrings.SoftwareClassificationViewModel_LoadCommandImpl_AusstehendeÄnderungen, MessageBoxButton.YesNoCancel, MessageBoxImage.Asterisk);

				if (messageBoxResult == MessageBoxResult.Yes)
				{
					await SaveCommandImpl();
				}
				else if (messageBoxResult == MessageBoxResult.Cancel)
				{
					return;
				}

				// Reached after both Yes and No, so after Yes the queues are emptied whatever the
				// save result was.
				_toSave.Clear();
				_toRemove.Clear();
			}

			try
			{
				IsLoadingData = true;
				LoadingDataContent = LocalizedStrings.LadeDaten;

				// Started without await so it runs while the classifications are fetched;
				// Task.WhenAll below awaits it together with the classified products.
				var software = _assetManagementServerService.GetAllApplicationsLite();
				var classifications = (await _softwareClassificationService.GetAllClassifications()).Data.ToList();

				// Ensures a classification captioned "DSGVO" exists, creating it on the server and
				// adding the returned data to the local list when it is missing.
				if (classifications.All(x => x.Caption != "DSGVO"))
				{
					var result = await _softwareClassificationService.AddNewClassification(new AssetManagementApplicationClassificationsDTO() { Caption = "DSGVO", Description = "Die Software behandelt personenbezogene Daten!", ShortSign = "DSGVO" });
					classifications.Add(result.Data);
				}

				var classifiedProducts = _softwareClassificationService.GetAllClassifiedProducts();

				await Task.WhenAll(software, classifiedProducts);

				// Reached only after every fetch has finished, so an exception earlier leaves the
				// previously loaded lists in place.
				_softwareBase.Clear();
				_classifications.Clear();
				_classificationProducts.Clear();


				_softwareBase.AddRange(software.Result.Data.Where(f => !string.IsNullOrWhiteSpace(f.Publisher)));

				// Ordered by SortOrder, with I3D breaking ties; ClassificationViewModel wrappers
				// are built in this order.
				_classifications.AddRange(classifications.OrderBy(f => f.SortOrder).ThenBy(f => f.I3D));
				_classificationProducts.AddRange(classifiedProducts.Result.Data);

				LoadingDataContent = LocalizedStrings.DatenWerdenAufbereitet;

				var classificationViewModels = _classifications.Select(source => new ClassificationViewModel(source)).ToList();

				// Adds each item that has a Parent to the Child list of the item whose I3D matches
				// it, so every Parent id must match an I3D in the list. Example: A (I3D 1, no
				// parent) and B (I3D 2, Parent 1) put B in A.Child, and the next loop leaves only
				// A at the top level.
				foreach (var classificationViewModel in classificationViewModels)
				{
					if (classificationViewModel.Self.Parent.HasValue)
					{
						var parent = classificationViewModels.FirstOrDefault(f => f.Self.I3D == classificationViewModel.Self.Parent.Value);
						parent.Child.Add(classificationViewModel);
					}
				}

				// Iterates over a copy because removing from the list while enumerating it would
				// throw.
				foreach (var classificationViewModel in classificationViewModels.ToList())
				{
					if (classificationViewModel.Self.Parent.HasValue)
					{
						classificationViewModels.Remove(classificationViewModel);
					}
				}

				Classifications = new BindableCollection<ClassificationViewModel>(classificationViewModels);

				var publisherList = new List<SoftwarePublisher>();
				// The loop runs in parallel; the outer lock makes finding or creating a publisher
				// atomic, so each publisher appears once. The order of publishers, and of software
				// within each one, can differ between loads.
				await Task.Run(() =>
				{
					Parallel.ForEach(_softwareBase, (assetManagementApplicationDto) =>
					{
						var references = _classificationProducts.FirstOrDefault(f => f.Product.Equals(assetManagementApplicationDto.DisplayName));
						// Software with no matching product entry starts unclassified and with the
						// DSGVO flag off.
						var viewModel = new ClassificationSoftwareViewModel(assetManagementApplicationDto, references?.Classification, references?.IsDsgvoRelevant ?? false);
						lock (publisherList)
						{
							var publisherObj = publisherList.FirstOrDefault(f => f.Publisher == assetManagementApplicationDto.Publisher);

							if (publisherObj == null)
							{
								publisherObj = new SoftwarePublisher(assetManagementApplicationDto.Publisher);
								publisherList.Add(publisherObj);
							}

							lock (publisherObj.PublisherSoftware)
							{
								publisherObj.PublisherSoftware.Add(viewModel);
							}
						}
					});
				});
				Publisher = new BindableCollection<SoftwarePublisher>(publisherList);

				IsLoadingData = false;
			}
			catch (Exception ex)
			{
				IsLoadingData = false;
				_messageManager.ShowError(ex.Message, "Solution-Point", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Does nothing when no software is selected or no classification is given.
		/// </summary>
		private void SetClassificationImpl(ClassificationViewModel classification)
		{
			if (SelectedSoftware.Count == 0)
			{
				return;
			}

			if (classification == null)
			{
				return;
			}


			SetClassificationLogic(classification.Self);
		}

		/// <summary>
		/// For each selected software, sets the classification on the view model and on its product
		/// entry, creating and adding the entry when none exists; every entry touched is queued for
		/// save.
		/// </summary>
		private void SetClassificationLogic(AssetManagementApplicationClassificationsDTO classification)
		{
			foreach (var classificationSoftwareViewModel in SelectedSoftware)
			{
				classificationSoftwareViewModel.Classification = classification;
				var value = _classificationProducts.FirstOrDefault(f => f.Product.Equals(classificationSoftwareViewModel.Software.DisplayName));
				if (value == null)
				{
					value = new AssetManagementApplicationClassificationProductsDTO()
					{
						Classification = classification,
						Product = classificationSoftwareViewModel.Software.DisplayName,
					};
					_classificationProducts.Add(value);
				}
				else
				{
					value.Classification = classification;
				}

				_toSave.Add(value);
			}
			this.PublisherChanged();
		}

		/// <summary>
		/// Software with no classification gets the DSGVO classification as well as the flag.
		/// Existing entries are queued for the next save, but a missing entry is sent to the
		/// service at once and added locally only on success, without being queued.
		/// </summary>
		private async Task FlagSoftwareAsDsgvo()
		{
			if (SelectedSoftware.Count == 0)
			{
				return;
			}

			// Uses the list loaded by LoadCommandImpl, so the DSGVO classification is found only
			// after a load.
			var dsgvo = _classifications.FirstOrDefault(x => x.Caption == "DSGVO");
			if (dsgvo == null)
			{
				_messageManager.ShowError(LocalizedStrings.DieDSGVOKlassifizierungWurdeNichtGefunden, "Solution-Point", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			foreach (var software in SelectedSoftware)
			{
				if (software.Classification == null)
				{
					software.Classification = dsgvo;
				}

				software.IsDsgvoRelevant = true;

				var value = _classificationProducts.FirstOrDefault(x => software.Software.DisplayName == x.Product);

				if (value == null)
				{
					value = new AssetManagementApplicationClassificationProductsDTO
					{
						Product = software.Software.DisplayName,
						IsDsgvoRelevant = true,
						Classification = dsgvo
					};

					var result = await _softwareClassificationService.SetClassification(value);

					if (result.IsSuccess)
					{
						_classificationProducts.Add(result.Data);
					}
				}
				else
				{
					if (value.Classification == null)
					{
						value.Classification = dsgvo;
					}

					value.IsDsgvoRelevant = true;
					_toSave.Add(value);
				}
			}

			this.PublisherChanged();
		}

		/// <summary>
		/// As in FlagSoftwareAsDsgvo, existing entries are queued while missing ones are sent at
		/// once; a new entry carries a freshly constructed classification object instead of null.
		/// </summary>
		private async Task UnflagSoftwareAsDsgvo()
		{
			if (SelectedSoftware.Count == 0)
			{
				return;
			}

			foreach (var software in SelectedSoftware)
			{
				software.IsDsgvoRelevant = false;

				var value = _classificationProducts.FirstOrDefault(x => software.Software.DisplayName == x.Product);

				if (value == null)
				{
					value = new AssetManagementApplicationClassificationProductsDTO()
					{
						Product = software.Software.DisplayName,
						IsDsgvoRelevant = false,
						Classification = new AssetManagementApplicationClassificationsDTO()
					};

					var result = await _softwareClassificationService.SetClassification(value);

					if (result.IsSuccess)
					{
						_classificationProducts.Add(result.Data);
					}
				}
				else
				{
					value.IsDsgvoRelevant = false;
					_toSave.Add(value);
				}
			}

			this.PublisherChanged();
		}

		/// <summary>
		/// Drops each selected software's product entry from the local list and queues its removal;
		/// software without an entry is skipped.
		/// </summary>
		private void RemoveClassificationImpl()
		{
			if (SelectedSoftware.Count == 0)
			{
				return;
			}

			foreach (ClassificationSoftwareViewModel classificationSoftwareViewModel in SelectedSoftware)
			{
				var value = _classificationProducts.FirstOrDefault(f => f.Product.Equals(classificationSoftwareViewModel.Software.DisplayName));
				if (value != null)
				{
					_classificationProducts.Remove(value);
					_toRemove.Add(value);
					// Clears the classification on the item in FilteredSoftware with the same
					// display name, so a selected item absent from the current filter keeps its
					// shown classification.
					var filter = FilteredSoftware.FirstOrDefault(f => f.Software.DisplayName.Equals(classificationSoftwareViewModel.Software.DisplayName));
					if (filter != null)
					{
						filter.Classification = null;
					}
				}
			}

			this.PublisherChanged();
		}

		/// <summary>
		/// Flattens the software of all selected publishers, then keeps only classified or only
		/// unclassified items for those states; All returns everything and any other state throws
		/// NotSupportedException.
		/// </summary>
		private async Task RefreshSoftwareFilter()
		{
			try
			{
				IsFilteringData = true;

				var filtered = await Task.Run(() =>
				{
					// Locks the current SelectedPublisher object, so overlapping refreshes read
					// that collection one at a time.
					lock (SelectedPublisher)
					{
						var source = SelectedPublisher.SelectMany(x => x.PublisherSoftware).ToList();
						switch (State)
						{
							case SoftwareClassificationFilterState.Classified:
								source = source.Where(x => x.Classification != null).ToList();
								goto case SoftwareClassificationFilterState.All;
							case SoftwareClassificationFilterState.NonClassified:
								source = source.Where(x => x.Classification == null).ToList();
								goto case SoftwareClassificationFilterState.All;
							default:
								throw new NotSupportedException();
							case SoftwareClassificationFilterState.All:
								return source;
						}
					}
				});
				// Each refresh assigns a new list, and the last refresh to finish decides what is
				// shown.
				FilteredSoftware = filtered;

				IsFilteringData = false;
			}
			catch
			{

			}
		}

		/// <summary>
		/// When the edit dialog returns true, reloads through LoadCommand, which first asks about
		/// pending changes; Execute is not awaited.
		/// </summary>
		private async Task ClassificationImpl()
		{
			var viewModel = IoC.Get<EditSoftwareClassificationViewModel>();
			if (await _windowManager.ShowDialogAsync(viewModel, resizeMode: ResizeMode.CanResizeWithGrip, maxWidth: 500, maxHeight: 500) == true)
			{
				LoadCommand.Execute(null);
			}
		}

		private async Task AssignClassification()
		{
			var viewModel = IoC.Get<AssignSoftwareClassifictationViewModel>();

			// Started without awaiting, so the dialog can open while the view model is still
			// initializing.
			viewModel.Initialize().Forget();

			if (await _windowManager.ShowDialogAsync(viewModel, resizeMode: ResizeMode.CanResizeWithGrip, maxWidth: 350, maxHeight: 200) != true)
			{
				return;
			}

			// Applies the dialog's choice to the selected software in the same way as
			// SetClassificationCommand.
			SetClassificationLogic(viewModel.SelectedClassification);
		}

		private bool IsSoftwareSelected()
		{
			return SelectedSoftware.Count > 0;
		}

		/// <summary>
		/// Offers only Yes or No and always returns true, so closing is never blocked; No discards
		/// the pending changes.
		/// </summary>
		public override async Task<bool> CanCloseAsync(CancellationToken token)
		{
			if (CanSaveCommand())
			{
				MessageBoxResult messageBoxResult = _messageManager.Show(string.Format(LocalizedStrings.SoftwareClassificationViewModel_LoadCommandImpl_GeänderteDatenWerdenVerworfen0ZuerstSpeichern, Environment.NewLine), LocalizedStrings.SoftwareClassificationViewModel_LoadCommandImpl_AusstehendeÄnderungen, MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

				if (messageBoxResult == MessageBoxResult.Yes)
				{
					await SaveCommandImpl();
				}
			}

			return true;
		}

		/// <summary>
		/// The SelectedPublisher check only requires a selection; the removal acts on every
		/// currently filtered item that has a classification and a matching product entry.
		/// </summary>
		private void RemovePublisherClassificationImpl()
		{
			if (SelectedPublisher.Count == 0)
			{
				return;
			}

			foreach (ClassificationSoftwareViewModel classificationSoftwareViewModel in FilteredSoftware.Where(f => f.Classification != null))
			{
				var value = _classificationProducts.FirstOrDefault(f => f.Product == classificationSoftwareViewModel.Software.DisplayName);
				if (value != null)
				{
					_classificationProducts.Remove(value);
					_toRemove.Add(value);
					classificationSoftwareViewModel.Classification = null;
				}
			}

			this.PublisherChanged();
		}

		/// <summary>
		/// Applies the classification to every currently filtered item whose Classification differs
		/// from classification.Self by the != operator, creating entries as needed and queuing each
		/// one for save.
		/// </summary>
		private void SetPublisherClassificationImpl(ClassificationViewModel classification)
		{
			if (SelectedPublisher.Count == 0)
			{
				return;
			}

			if (classification == null)
			{
				return;
			}

			foreach (var classificationSoftwareViewModel in FilteredSoftware.Where(f => f.Classification != classification.Self))
			{
				classificationSoftwareViewModel.Classification = classification.Self;

				var value = _classificationProducts.FirstOrDefault(f => f.Product.Equals(classificationSoftwareViewModel.Software.DisplayName));
				if (value == null)
				{
					value = new AssetManagementApplicationClassificationProductsDTO()
					{
						Classification = classification.Self,
						Product = classificationSoftwareViewModel.Software.DisplayName,
					};
					_classificationProducts.Add(value);
				}
				else
				{
					value.Classification = classification.Self;
				}

				_toSave.Add(value);
			}

			this.PublisherChanged();
		}

		private bool CanSearchSoftware()
		{
			// Enabled only when exactly one software item is selected, which SearchSoftwareImpl
			// relies on when it takes the first item.
			return SelectedSoftware.Count == 1;
		}

		/// <summary>
		/// Splits the display name on spaces, escapes each part and joins them with "%20"; since
		/// the seed is empty the query starts with "%20", so "Foo Bar" becomes "%20Foo%20Bar". The
		/// web search address is passed to Process.Start.
		/// </summary>
		private void SearchSoftwareImpl()
		{
			var input = SelectedSoftware.FirstOrDefault().Software.DisplayName;

			var split = input.Split(' ');

			var toSearch = split.Aggregate(string.Empty, (current, s) => current + "%20" + Uri.EscapeDataString(s));

			Process.Start("https://www.google.com/search?q=" + toSearch);
		}

		#endregion
	}
}
