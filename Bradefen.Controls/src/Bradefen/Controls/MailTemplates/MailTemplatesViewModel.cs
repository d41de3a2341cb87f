/*
 * Backs a mail template editor: a tree of template references, and for the selected node its
 * subject and body, its attachments and the placeholder variables it may use. The constructor
 * fills the mode list and then starts Load, which reads the licence flags, relationship kinds and
 * branches and then builds the tree. Changing the selected node, relationship kind, branch, mode
 * or account reloads the details through LoadMailTemplateDetails. That method keeps every template
 * it opens in _loadedMailTemplates, keyed by its scope, and SaveTemplates writes that whole cache
 * in one call. Attachments do not wait for SaveTemplates: they are saved and deleted on the server
 * as soon as they change. Most reloads are started from property setters without being awaited, so
 * a setter returns before its data has arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.BusinessLogic.Administration.Company;
using Bradefen.Controls.EmailTemplate;
using Bradefen.Controls.FileViewer;
using Bradefen.Controls.Loading;
using Bradefen.Controls.MailTemplates.Attachments;
using Bradefen.Controls.MailTemplates.Interfaces;
using Bradefen.Controls.Extensions;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Bradefen.Data.Entities.Sales.Support.Escalation;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.BranchArea;
using Bradefen.Data.WebServices.Mail.Templates;
using Bradefen.Data.WebServices.TextModuleArea;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Mail.Templates;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Mail.Templates;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using TaldaLia.Bradefen.WebServices.Entities.Sales.CustomerAssets.Contracts;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.Invoices.Dunning;
using TaldaLia.Bradefen.WebServices.Entities.Variables;
using DevExpress.Mvvm;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.MailTemplates
{
    /// <summary>
    /// Implementing IViewModelWithLoading lets the this.Loading helper set the busy flag and
    /// message that the view shows during each server round trip.
    /// </summary>
    public class MailTemplatesViewModel : BindableBase, IViewModelWithLoading
    {
        
        /// <summary>
        /// Every server read and write in this class goes through this connector, including licence
        /// checks, templates, attachments and variable lists.
        /// </summary>
        private readonly IMailTemplatesConnector _connector;
        /// <summary>
        /// Shows the input prompts, the yes/no and message boxes, the account search and the shared
        /// attachments view. This keeps the view model free of direct window code, apart from the
        /// file dialog in AddAttachment.
        /// </summary>
        private readonly IMailTemplatesDialogManager _dialogManager;

        /// <summary>
        /// The root nodes, one per template group that survived the licence and object kind filter.
        /// Contract kinds and saved Outlook templates are added later as children of their group
        /// nodes.
        /// </summary>
        private BradefenObservableCollection<MailTemplateTreeItemViewModel> _mailTemplatesTreeList;
        public BradefenObservableCollection<MailTemplateTreeItemViewModel> MailTemplatesTreeList
        {
            get => _mailTemplatesTreeList;
            set => SetProperty(ref _mailTemplatesTreeList, value, nameof(MailTemplatesTreeList));
        }

        /// <summary>
        /// The node the editor shows. It can be a group node, which has no template, or a template
        /// reference. The details load, the variable list and the attachment calls all read it.
        /// </summary>
        private MailTemplateTreeItemViewModel _selectedMailTemplate;

        public MailTemplateTreeItemViewModel SelectedMailTemplate
        {
            get => _selectedMailTemplate;
            set
            {
                // The load is started without waiting, so the view is bound while data is still
                // arriving. Clearing the selection only resets the relationship kind step and
                // loads nothing.
                if (SetProperty(ref _selectedMailTemplate, value, nameof(SelectedMailTemplate)))
                {
                    // The kind is captured before the switch so the code can tell afterwards
                    // whether the relationship kind setter has already started a load.
                    var previousRelationshipKind = MailTemplateRelationshipKind;
                    SwitchSelectedMailTemplateRelationshipKind();
                    if (value != null)
                    {
                        // If the switch changed the kind, that setter has already called
                        // LoadMailTemplateDetails, so a second load is skipped. Example: the
                        // template shown before has kind 5 while the combo shows 3. The switch
                        // sets the combo to 5, whose setter loads the details, and the two kinds
                        // now differ, so nothing more is loaded here.
                        if (previousRelationshipKind == MailTemplateRelationshipKind)
                        {
                            _ = LoadMailTemplateDetails();
                        }
                        // The variable list is rebuilt on every new non-null selection, including
                        // group nodes, which get only the global variables. The returned task is
                        // dropped.
                        ShowVariable();
                    }
                }
            }
        }

        /// <summary>
        /// The placeholders offered for the selected node. ShowVariable clears and refills this
        /// list, starting with the global set.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> _variables;

        public BradefenObservableCollection<TextVariableViewModel> Variables
        {
            get => _variables;
            set => SetProperty(ref _variables, value, nameof(Variables));
        }

        private TextVariableViewModel _selectedVariable;

        public TextVariableViewModel SelectedVariable
        {
            get => _selectedVariable;
            set => SetProperty(ref _selectedVariable, value, nameof(SelectedVariable));
        }

        /// <summary>
        /// Every template opened in this session, for any scope. Entries are only ever added, never
        /// removed: a deactivated template stays here with IsActive false, so the next
        /// SaveTemplates still sends it.
        /// </summary>
        private List<MailTemplateDTO> _loadedMailTemplates;
        public MailTemplateDTO _originalTemplate;

        /// <summary>
        /// Taken from the constructor and passed unchanged to the reference tree builder, which
        /// decides which groups appear.
        /// </summary>
        private BradefenObjectKindNumeric? _objectKind;

        public bool _hasCRMProLicense;

        /// <summary>
        /// Gates two things. It controls whether relationship kinds are loaded at all, and through
        /// HasLicense it controls whether the Outlook template group stays in the tree.
        /// </summary>
        public bool HasCRMProLicense
        {
            get => _hasCRMProLicense;
            set => SetProperty(ref _hasCRMProLicense, value, nameof(HasCRMProLicense));
        }

        /// <summary>
        /// Like the CRM Pro flag, this flag and the licence flags below it are set once by
        /// UpdateLicenses during Load and read when HasLicense pairs them with object kinds.
        /// </summary>
        private bool _hasGLSLicense;

        public bool HasGLSLicense
        {
            get => _hasGLSLicense;
            set => SetProperty(ref _hasGLSLicense, value, nameof(HasGLSLicense));
        }

        private bool _hasDeveloperLicense;

        public bool HasDeveloperLicense
        {
            get => _hasDeveloperLicense;
            set => SetProperty(ref _hasDeveloperLicense, value, nameof(HasDeveloperLicense));
        }

        private bool _hasWebCart2License;

        public bool HasWebCart2License
        {
            get => _hasWebCart2License;
            set => SetProperty(ref _hasWebCart2License, value, nameof(HasWebCart2License));
        }

        private bool _hasDocumentSigningLicense;

        public bool HasDocumentSigningLicense
        {
            get => _hasDocumentSigningLicense;
            set => SetProperty(ref _hasDocumentSigningLicense, value, nameof(HasDocumentSigningLicense));
        }

        private bool _hasPlmLicense;

        public bool HasPlmLicense
        {
            get => _hasPlmLicense;
            set => SetProperty(ref _hasPlmLicense,value,nameof(HasPlmLicense));
        }

        /// <summary>
        /// Filled once per Load, and only when the CRM Pro licence is present. An empty list makes
        /// SwitchSelectedMailTemplateRelationshipKind do nothing.
        /// </summary>
        private BradefenObservableCollection<MailTemplateRelationshipKindDTO> _mailTemplateRelationshipKinds;

        public BradefenObservableCollection<MailTemplateRelationshipKindDTO> MailTemplateRelationshipKinds
        {
            get => _mailTemplateRelationshipKinds;
            set => SetProperty(ref _mailTemplateRelationshipKinds, value, nameof(MailTemplateRelationshipKinds));
        }

        /// <summary>
        /// The relationship kind in effect for the editor. It is part of every cache key and of
        /// every new template, with null counted as I3D 0.
        /// </summary>
        private MailTemplateRelationshipKindDTO _mailTemplateRelationshipKind;
        public MailTemplateRelationshipKindDTO MailTemplateRelationshipKind
        {
            get => _mailTemplateRelationshipKind;
            set
            {
                // A null value updates the property but skips the reload, so clearing the combo
                // leaves the current template in the editor. The next lookup then uses kind 0.
                if (SetProperty(ref _mailTemplateRelationshipKind, value, nameof(MailTemplateRelationshipKind)) && value != null)
                {
                    // The task is not awaited, so the setter returns while the template is still
                    // loading.
                    LoadMailTemplateDetails();
                }
            }
        }


        /// <summary>
        /// Set once from the constructor argument, so a host that embeds this view can hide its own
        /// save button.
        /// </summary>
        private bool _showSaveButton;
        public bool ShowSaveButton
        {
            get => _showSaveButton;
            set => SetProperty(ref _showSaveButton, value, nameof(ShowSaveButton));
        }

        /// <summary>
        /// Filled from the server with filter status 1 and the headquarters included. ResetValues
        /// picks the branch marked IsDefault == 1 from this list in branch mode.
        /// </summary>
        private BradefenObservableCollection<BranchPreviewDTO> _branches;

        public BradefenObservableCollection<BranchPreviewDTO> Branches
        {
            get => _branches;
            set => SetProperty(ref _branches, value, nameof(Branches));
        }

        /// <summary>
        /// Part of the template scope. Its I3D, or null, goes into the cache key, into server
        /// queries and into new templates and attachments.
        /// </summary>
        private BranchPreviewDTO _selectedBranch;

        public BranchPreviewDTO SelectedBranch
        {
            get => _selectedBranch;
            set
            {
                // The reload also runs when the branch is set to null. ResetValues writes the
                // backing field directly to avoid starting a reload from here.
                if (SetProperty(ref _selectedBranch, value, nameof(SelectedBranch)))
                {
                    LoadMailTemplateDetails();
                }
            }
        }

        /// <summary>
        /// Always holds the four entries built by FillMailTemplateModesList. The selected entry
        /// decides the personal flag, the logged-in user id and whether global defaults are filled
        /// in.
        /// </summary>
        private List<MailTemplateMode> _mailTemplateModes;

        public List<MailTemplateMode> MailTemplateModes
        {
            get => _mailTemplateModes;
            set => SetProperty(ref _mailTemplateModes, value, nameof(MailTemplateModes));
        }

        /// <summary>
        /// The current scope mode: global, personal, branch or account.
        /// </summary>
        private MailTemplateMode _selectedMailTemplateMode;

        public MailTemplateMode SelectedMailTemplateMode
        {
            get => _selectedMailTemplateMode;
            set
            {
                if (SetProperty(ref _selectedMailTemplateMode, value, nameof(SelectedMailTemplateMode)))
                {
                    // The mode change resets branch and account and reloads. The returned task is
                    // not awaited.
                    ResetValues();
                }
            }
        }

        /// <summary>
        /// Holds only the text typed into the search box. The account id is set separately, by
        /// SearchCustomer or by clearing this text.
        /// </summary>
        private string _customerSearchText;

        public string CustomerSearchText
        {
            get => _customerSearchText;
            set
            {
                SetProperty(ref _customerSearchText, value, nameof(CustomerSearchText));
                // Emptying the search text also drops the chosen account, and that triggers a
                // reload through the AccountI3D setter.
                if (string.IsNullOrWhiteSpace(value))
                {
                    AccountI3D = null;
                }
            }
        }

        /// <summary>
        /// The account scope. When it is null in account mode, LoadMailTemplateDetails shows
        /// nothing.
        /// </summary>
        private int? _accountI3D;

        public int? AccountI3D
        {
            get => _accountI3D;
            set
            {
                if (SetProperty(ref _accountI3D, value, nameof(AccountI3D)))
                {
                    LoadMailTemplateDetails();
                }
            }
        }

        /// <summary>
        /// The DTO being edited. It is the same object that sits in _loadedMailTemplates, so edits
        /// made in the view change the cached entry directly and are picked up by SaveTemplates.
        /// </summary>
        private MailTemplateDTO _mailTemplate;

        public MailTemplateDTO MailTemplate
        {
            get => _mailTemplate;
            set => SetProperty(ref _mailTemplate, value, nameof(MailTemplate));
        }

        /// <summary>
        /// The attachments marked in the list, which DeleteAttachments sends to the server. It is
        /// cleared after a delete.
        /// </summary>
        private BradefenObservableCollection<MailTemplateAttachmentDTO> _selectedAttachments;

        public BradefenObservableCollection<MailTemplateAttachmentDTO> SelectedAttachments
        {
            get => _selectedAttachments;
            set => SetProperty(ref _selectedAttachments, value, nameof(SelectedAttachments));
        }

        /// <summary>
        /// The single attachment shown in the file preview.
        /// </summary>
        private MailTemplateAttachmentDTO _selectedAttachment;

        public MailTemplateAttachmentDTO SelectedAttachment
        {
            get => _selectedAttachment;
            set
            {
                SetProperty(ref _selectedAttachment, value, nameof(SelectedAttachment));
                // The preview is refreshed on every assignment, even when the value did not
                // change, because the result of SetProperty is not checked.
                ShowFilePreview();
            }
        }

        /// <summary>
        /// A get-only collection, so bindings keep the same instance. LoadMailTemplateDetails
        /// clears it, and LoadAttachments and DeleteAttachments replace its contents.
        /// </summary>
        public BradefenObservableCollection<MailTemplateAttachmentDTO> Attachments { get; } = new BradefenObservableCollection<MailTemplateAttachmentDTO>();

        /// <summary>
        /// Created once in the constructor. ShowFilePreview switches it between a file and the
        /// empty state.
        /// </summary>
        private FilePreviewViewModel _filePreviewViewModel;

        public FilePreviewViewModel FilePreviewViewModel
        {
            get => _filePreviewViewModel;
            set => SetProperty(ref _filePreviewViewModel, value, nameof(FilePreviewViewModel));
        }

        /// <summary>
        /// showSaveButton defaults to true and objectKind to null. Both are stored before the mode
        /// list and Load run.
        /// </summary>
        public MailTemplatesViewModel(IMailTemplatesConnector connector, IMailTemplatesDialogManager dialogManager, bool showSaveButton = true, BradefenObjectKindNumeric? objectKind = null)
        {
            _connector = connector;
            _dialogManager = dialogManager;
            MailTemplatesTreeList = new BradefenObservableCollection<MailTemplateTreeItemViewModel>();
            Variables = new BradefenObservableCollection<TextVariableViewModel>();
            _loadedMailTemplates = new List<MailTemplateDTO>();
            MailTemplateRelationshipKinds = new BradefenObservableCollection<MailTemplateRelationshipKindDTO>();
            Branches = new BradefenObservableCollection<BranchPreviewDTO>();
            MailTemplateModes = new List<MailTemplateMode>();
            SelectedAttachments = new BradefenObservableCollection<MailTemplateAttachmentDTO>();
            FilePreviewViewModel = new FilePreviewViewModel();

            // The save, add attachment and delete attachments commands are async, so the UI awaits
            // their server calls. The other commands run synchronously.
            SaveTemplateCommand = new AsyncCommand(SaveTemplates);
            AddNewMailTemplateCommand = new DelegateCommand(AddNewMailTemplate, CanAddNewTemplate);
            RenameMailTemplateCommand = new DelegateCommand(RenameMailTemplate, CanRenameTemplate);
            DeactivateMailTemplateCommand = new DelegateCommand(DeactivateMailTemplate, CanDeactivateTemplate);
            SearchCustomerCommand = new DelegateCommand(SearchCustomer);
            AddAttachmentCommand = new AsyncCommand(AddAttachment, CanAddAttachment);
            DeleteAttachmentsCommand = new AsyncCommand(DeleteAttachments, CanDeleteAttachments);
            OpenGlobalAttachmentsCommand = new DelegateCommand(OpenGlobalAttachments);

            // These are assigned after the commands and before FillMailTemplateModesList, so the
            // mode reset and Load already see the tree filter.
            ShowSaveButton = showSaveButton;
            _objectKind = objectKind;

            // This must run after the collections above exist. Selecting the global mode here
            // calls ResetValues, which clears Attachments and then returns early, because no node
            // is selected yet.
            FillMailTemplateModesList();
            // Load is started but not awaited, so the constructor returns before the licences,
            // branches and tree arrive.
            _ = Load();
        }
        public DevExpress.Mvvm.AsyncCommand SaveTemplateCommand { get; }

        public DevExpress.Mvvm.DelegateCommand AddNewMailTemplateCommand { get; }

        public DevExpress.Mvvm.DelegateCommand RenameMailTemplateCommand { get; }

        public DevExpress.Mvvm.DelegateCommand DeactivateMailTemplateCommand { get; }
        public DevExpress.Mvvm.DelegateCommand SearchCustomerCommand { get; }
        public DevExpress.Mvvm.AsyncCommand AddAttachmentCommand { get; }
        public DevExpress.Mvvm.AsyncCommand DeleteAttachmentsCommand { get; }
        public DevExpress.Mvvm.DelegateCommand OpenGlobalAttachmentsCommand { get; }

        /// <summary>
        /// Runs the six licence queries at the same time, and each one sets only its own flag. Load
        /// awaits all of them before it loads relationship kinds or builds the tree, because both
        /// of those read the flags.
        /// </summary>
        public async Task UpdateLicenses() => await Task.WhenAll(new Func<Task>[]
        {
                async () => HasCRMProLicense = (await _connector.HasCRMProLicense()).Data,
                async () => HasGLSLicense = (await _connector.HasGLSLicense()).Data,
                async () => HasDeveloperLicense = (await _connector.HasDeveloperLicense()).Data,
                async () => HasWebCart2License = (await _connector.HasWebCart2License()).Data,
                async () => HasDocumentSigningLicense = (await _connector.HasDocumentSigningLicense()).Data,
                async () => HasPlmLicense = (await _connector.HasPLMLicense()).Data
        }.Select(f => f()));

        public async Task SaveTemplates()
        {
            using (this.Loading("Speichern"))
            {
                // The returned list is matched to _loadedMailTemplates by position, so the
                // connector must return one entry per template sent, in the same order. Only
                // templates still at I3D 0 take the new id, so the next save updates them instead
                // of inserting them again.
                var newMailTemplateDTOs = await _connector.SaveAllMailTemplates(_loadedMailTemplates).ThrowIfError();
                // Example: the cache holds A with I3D 7 and B with I3D 0, and the server returns
                // A' and B' with I3D 42. B takes 42 and A keeps 7.
                for (var i = 0; i < _loadedMailTemplates.Count(); i++)
                {
                    if (_loadedMailTemplates[i].I3D == 0)
                    {
                        _loadedMailTemplates[i].I3D = newMailTemplateDTOs[i].I3D;
                    }
                }
            }
        }

        /// <summary>
        /// Runs from the SelectedMailTemplate setter before the new details are loaded, so
        /// MailTemplate here is still the template that was shown before. It does nothing when no
        /// relationship kinds are loaded, which happens without the CRM Pro licence. It also does
        /// nothing when the template has no positive kind.
        /// </summary>
        public void SwitchSelectedMailTemplateRelationshipKind()
        {
            // Without the CRM Pro licence this list stays empty, so the method returns before it
            // touches MailTemplate.
            if (MailTemplateRelationshipKinds.Count() == 0)
            {
                return;
            }

            // A null MailTemplate makes the comparison false, so nothing changes before the first
            // template has loaded.
            if (MailTemplate?.RelationshipKindI3D > 0)
            {
                // The lookup matches the kind I3D against the loaded kinds.
                var relationshipKind = MailTemplateRelationshipKinds.FirstOrDefault(f => f.I3D == MailTemplate?.RelationshipKindI3D);

                if (relationshipKind == null)
                {
                    // An unknown kind id falls back to the default kind. First throws if no kind
                    // is marked IsDefault.
                    relationshipKind = MailTemplateRelationshipKinds.First(f => f.IsDefault);
                }

                // Setting this property triggers its own details load.
                MailTemplateRelationshipKind = relationshipKind;
            }
        }

        /// <summary>
        /// In personal mode this asks the server for the logged-in user on every call.
        /// LoadMailTemplateDetails, LoadAttachments, DeleteAttachments and the Outlook tree load
        /// all call it.
        /// </summary>
        private async Task<int?> GetLoggedInUserI3D()
        {
            // Only personal mode sends the logged-in user's id. Every other mode sends null, and
            // this is what keeps personal templates apart from shared ones in server queries.
            return SelectedMailTemplateMode.ModeValue switch
            {
                MailTemplatesMode.Global => null,
                MailTemplatesMode.Personal => (await _connector.GetLoggedInUser().ThrowIfError()).I3D,
                MailTemplatesMode.Branch => null,
                MailTemplatesMode.Account => null,
                _ => null
            };
        }

        /// <summary>
        /// Builds the four mode entries in a fixed order, each with its German caption and its enum
        /// value.
        /// </summary>
        private void FillMailTemplateModesList()
        {
            MailTemplateModes.Add(new MailTemplateMode() { Mode = "Globale Mailvorlagen", ModeValue = MailTemplatesMode.Global });
            MailTemplateModes.Add(new MailTemplateMode() { Mode = "Meine persönlichen Mailvorlagen", ModeValue = MailTemplatesMode.Personal });
            MailTemplateModes.Add(new MailTemplateMode() { Mode = "Mailvorlagen für Filiale", ModeValue = MailTemplatesMode.Branch });
            MailTemplateModes.Add(new MailTemplateMode() { Mode = "Mailvorlagen für Konto/Kunde/Lieferant", ModeValue = MailTemplatesMode.Account });

            // Runs from the constructor before Load. Branches is still empty at this point, so the
            // reset leaves the branch null.
            SelectedMailTemplateMode = MailTemplateModes.First(f => f.ModeValue == MailTemplatesMode.Global);
        }

        /// <summary>
        /// The order matters. The licences must be known before relationship kinds and tree items
        /// are filtered. The relationship kinds are cleared first so that a second Load does not
        /// append them twice.
        /// </summary>
        private async Task Load()
        {
            using (this.Loading("Lade"))
            {

                // Only the relationship kinds are cleared before loading. Branches are replaced
                // wholesale, and the tree is appended to.
                MailTemplateRelationshipKinds.Clear();
                await UpdateLicenses();
                await LoadMailTemplateRelationshipKinds();
                // Branches are loaded before the tree, because the Outlook tree load reads
                // SelectedBranch through the current scope.
                await LoadBranches();
                await LoadMailTemplateReferenceTree();
            }
        }

        /// <summary>
        /// Loads the branch list with the status filter 1 and the headquarters included.
        /// </summary>
        private async Task LoadBranches()
        {
            var branchFilter = new BranchFilter()
            {
                Status = 1,
                IncludeHeadquarter = true
            };

            var branches = await _connector.GetBranchList(branchFilter).ThrowIfError();

            // ReplaceAllWith swaps the whole list, so calling this again does not leave
            // duplicates. SelectedBranch is not changed here.
            Branches.ReplaceAllWith(branches);
        }

        private async Task LoadMailTemplateRelationshipKinds()
        {

            // Relationship kinds are available only with the CRM Pro licence. Without it the list
            // stays empty, and the relationship kind lookups use 0.
            if (!HasCRMProLicense)
            {
                return;
            }

            // A failure status ends Load with an exception, before branches and the tree are
            // loaded.
            var response = await _connector.GetMailTemplateRelationshipKinds();

            if (response.Status == ResultStatus.Failure)
            {
                throw new Exception(response.Message, response.Error);
            }

            // The kinds are appended in server order. Load cleared the list before this call, so
            // nothing is doubled.
            MailTemplateRelationshipKinds.AddRange(response.Data);
        }

        private async Task LoadMailTemplateReferenceTree()
        {
            // The tree is limited to the object kinds that apply to _objectKind. Groups that need
            // a licence are filtered through the pairs from HasLicense.
            var references = MailTemplateReferences.CreateMailTemplateReferencesTree(_objectKind);

            // HasLicense is called once here, so later licence changes do not alter a tree that is
            // already built. The groups are ordered by name.
            MailTemplatesTreeList.AddRange(
                MailTemplateTreeItemViewModel.CreateAll(references, HasLicense()).OrderBy(f => f.MailTemplateGroup.Name).ToList());

            // Contract kinds and saved Outlook templates are loaded from the server only when
            // their group survived the licence and object kind filter. The helpers below call
            // First on that group.
            if (MailTemplatesTreeList.Any(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.ContractGeneral))
            {
                await CreateContractKindMailTemplateReferences();
            }

            if (MailTemplatesTreeList.Any(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate))
            {
                await CreateNewOutlookMailTemplateReferences();
            }


        }

        /// <summary>
        /// Pairs each licence-bound object kind with its flag. SigningReceipts and WebOffer both
        /// depend on the document signing licence.
        /// </summary>
        private List<(BradefenObjectKindNumeric objectKind, bool hasLicense)> HasLicense()
        {
            // Each pair ties a tree group's object kind to the flag that must be true for the
            // group to be shown.
            List<(BradefenObjectKindNumeric objectKind, bool hasLicense)> l = new List<(BradefenObjectKindNumeric objectKind, bool hasLicense)>();

            l.Add((BradefenObjectKindNumeric.NewOutlookMailTemplate, HasCRMProLicense));
            l.Add((BradefenObjectKindNumeric.GeneralNotification, HasGLSLicense));
            l.Add((BradefenObjectKindNumeric.CFlowFrontend, HasDeveloperLicense));
            l.Add((BradefenObjectKindNumeric.ReceiptFooterPage, HasWebCart2License));
            l.Add((BradefenObjectKindNumeric.PLM, HasPlmLicense));
            l.Add((BradefenObjectKindNumeric.SigningReceipts, HasDocumentSigningLicense));
            l.Add((BradefenObjectKindNumeric.WebOffer, HasDocumentSigningLicense));
            return l;

        }

        /// <summary>
        /// Adds one child node per contract kind under the contract group, built from the kind's
        /// I3D and name.
        /// </summary>
        private async Task CreateContractKindMailTemplateReferences()
        {
            var templateReferences = new List<MailTemplateTreeItemViewModel>();
            // The response status is not checked here, so only Data is read.
            var contractKinds = await _connector.GetContractKinds();

            // Only contract kinds with State 1 get a tree node. The nodes are sorted by name under
            // the contract group.
            foreach (var contractKind in contractKinds.Data.Where(f => f.State == 1))
            {
                templateReferences.Add(
                    new MailTemplateTreeItemViewModel(
                        MailTemplateReferences.Contracts.ContractKind(contractKind.I3D, contractKind.Name)));
            }

            // The contract group must exist here. LoadMailTemplateReferenceTree calls this only
            // after checking that it does.
            MailTemplatesTreeList.First(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.ContractGeneral).Children.AddRange(
                templateReferences.OrderBy(f => f.Name));
        }

        /// <summary>
        /// Adds one child node for each saved Outlook template that the server returns for the
        /// current scope.
        /// </summary>
        private async Task CreateNewOutlookMailTemplateReferences()
        {
            var templateReferences = new List<MailTemplateTreeItemViewModel>();
            // An empty caption asks for every personal Outlook template. The scope is the one in
            // effect at load time, normally global mode with no branch or account. Each returned
            // caption becomes its own tree node.
            var response = await _connector.GetMailTemplateByValues(MailTemplateReferences.Outlook.Personal(string.Empty), SelectedBranch?.I3D, AccountI3D, await GetLoggedInUserI3D()).ThrowIfError();

            foreach (var mailTemplate in response)
            {
                templateReferences.Add(
                    new MailTemplateTreeItemViewModel(
                        MailTemplateReferences.Outlook.Personal(mailTemplate.Caption)));
            }
            // The nodes keep the server's order and are not sorted.
            MailTemplatesTreeList.First(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate).Children.AddRange(templateReferences);
        }

        /// <summary>
        /// Loads the template for the selected node and the current scope. It takes the cached copy
        /// if there is one, otherwise the server's copy, and otherwise a new template, then loads
        /// the attachments. Branch, account, relationship kind, mode and selection changes all call
        /// it.
        /// </summary>
        private async Task LoadMailTemplateDetails()
        {
            // Clearing first means that an early return leaves the editor and the attachment list
            // empty, instead of showing the previous scope's template.
            MailTemplate = null;
            Attachments.Clear();

            // Group nodes have no template of their own, so the editor stays empty for them.
            // MailTemplate and Attachments have already been cleared above.
            if (SelectedMailTemplate == null || SelectedMailTemplate?.IsGroup == true )
            {
                return;
            }

            // In account mode nothing is loaded until an account is chosen. Without an account,
            // the account scope could not be told apart from the global one.
            if (SelectedMailTemplateMode.ModeValue == MailTemplatesMode.Account && AccountI3D == null)
            {
                return;
            }

            using (this.Loading("Mailvorlage wird geladen"))
            {
                // The reference carries the object kind, sub kind and object I3D that identify the
                // template type.
                var reference = SelectedMailTemplate.MailTemplateReference;

                // Each template in the cache is keyed by the full scope: reference, branch,
                // account, personal flag and relationship kind (0 when none is chosen). New
                // Outlook templates are also told apart by caption, and all other templates are
                // expected to have a null caption. An unsaved edit therefore survives switching
                // away and back, and SaveTemplates sends every cached entry.
                var existsTemplate = _loadedMailTemplates.FirstOrDefault(f =>
                    f.ObjectKind == (int)reference.ObjectKind &&
                    f.SubObjectKind == reference.SubObjectKind &&
                    f.ObjectI3D == reference.ObjectI3D &&
                    f.BranchI3D == SelectedBranch?.I3D &&
                    f.AccountI3D == AccountI3D &&
                    f.IsPersonalMailTemplate == (SelectedMailTemplateMode.ModeValue == MailTemplatesMode.Personal) &&
                    f.RelationshipKindI3D == (MailTemplateRelationshipKind != null ? MailTemplateRelationshipKind.I3D : 0) && (reference.ObjectKind != BradefenObjectKindNumeric.NewOutlookMailTemplate ? f.Caption == null : string.Equals(f.Caption, SelectedMailTemplate.Name)));

                // Example: the invoice node in global mode with no branch, no account and no kind
                // is found with BranchI3D null, AccountI3D null, personal false, kind 0 and
                // caption null. Choosing branch 3 then misses the cache and loads from the server.
                if (existsTemplate == null)
                {
                    // The server is asked with the reference, the branch, the account and, in
                    // personal mode only, the logged-in user id.
                    var templates = await _connector.GetMailTemplateByValues(reference, SelectedBranch?.I3D, AccountI3D, await GetLoggedInUserI3D()).ThrowIfError();

                    // Several Outlook templates share one reference, so the caption picks the
                    // right one. For every other kind the first match is used.
                    existsTemplate = reference.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate
                        ? templates.FirstOrDefault(f => string.Equals(f.Caption, SelectedMailTemplate.Name))
                        : templates.FirstOrDefault();

                    if (existsTemplate == null)
                    {
                        // When nothing exists on the server, a new active template is built for
                        // the current scope. It stays at I3D 0 until SaveTemplates assigns an id.
                        existsTemplate = new MailTemplateDTO()
                        {
                            IsActive = true,
                            ObjectKind = (int?)reference.ObjectKind,
                            SubObjectKind = reference.SubObjectKind,
                            ObjectI3D = reference.ObjectI3D,
                            BranchI3D = SelectedBranch?.I3D,
                            AccountI3D = AccountI3D,
                            Caption = reference.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate ? SelectedMailTemplate.Name : null,
                            RelationshipKindI3D = MailTemplateRelationshipKind != null ? MailTemplateRelationshipKind.I3D : 0
                        };
                        // A new template is personal exactly when the current mode is personal.
                        // This is the same flag the cache lookup compares.
                        existsTemplate.IsPersonalMailTemplate = SelectedMailTemplateMode.ModeValue == MailTemplatesMode.Personal;
                    }

                    // Defaults are filled in only for global templates. The body counts as empty
                    // when its RTF turns into blank plain text, so an RTF shell with no text is
                    // also replaced. Personal, branch and account templates start blank.
                    if (SelectedMailTemplateMode.ModeValue == MailTemplatesMode.Global)
                    {
                        // Example: a stored subject of spaces is replaced with the reference's
                        // default subject, while a non-blank subject is kept.
                        existsTemplate.Subject = string.IsNullOrWhiteSpace(existsTemplate.Subject) ? reference.DefaultSubject : existsTemplate.Subject;

                        var plainText = existsTemplate.Body?.RtfToPlainText();
                        // An empty body and a null body both turn into a null or blank plain text,
                        // so either one gets the default body converted to RTF.
                        existsTemplate.Body = string.IsNullOrWhiteSpace(plainText) ? reference.DefaultBody.ToRtf() : existsTemplate.Body;
                    }

                    // Caching happens after the defaults are applied, so the defaults are saved as
                    // real content the next time SaveTemplates runs.
                    _loadedMailTemplates.Add(existsTemplate);
                }

                // The editor is bound to the cached object itself, not to a copy.
                MailTemplate = existsTemplate;
                // Attachments are loaded only once the template is set. LoadAttachments returns
                // early if the selection has since become null.
                await LoadAttachments();

            }
        }

        /// <summary>
        /// This is true for the Outlook group node and for each Outlook template under it, because
        /// both report the Outlook group.
        /// </summary>
        private bool CanAddNewTemplate()
        {
            // New templates can be added only under the Outlook group, and the check uses the
            // group of the selected node.
            return SelectedMailTemplate?.MailTemplateGroup?.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate;
        }

        private void AddNewMailTemplate()
        {
            // A cancelled or blank entry returns without changing anything.
            var mailTemplateName = _dialogManager.ShowInputDialog("Mailvorlage erstellen",
                "Bitte geben Sie den Namen der Mailvorlage ein.");

            if (string.IsNullOrWhiteSpace(mailTemplateName))
            {
                return;
            }

            // The name check uses String.Equals, which is ordinal and case-sensitive, so names
            // that differ only in case count as different. It looks only at the Outlook group's
            // children.
            if (MailTemplatesTreeList.Where(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate).Any(g => g.Children.Any(h => h.Name.Equals(mailTemplateName))))
            {
                _dialogManager.ShowDialog("Dieser Name wird bereits verwendet", "Achtung", MessageBoxButton.OK);
            }
            else
            {
                // The new node is selected at once, which creates its unsaved template through
                // LoadMailTemplateDetails.
                CreateNewOutlookMailTemplate(mailTemplateName);
            }
        }

        private void CreateNewOutlookMailTemplate(string description)
        {
            // The node's reference is built from the entered name, which then serves as the
            // template caption.
            var newMailTemplateTree =
                new MailTemplateTreeItemViewModel(MailTemplateReferences.Outlook.Personal(description));
            // The node is added to the Outlook group's children at the end, so it is not sorted in
            // with the others.
            MailTemplatesTreeList.First(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate).Children.Add(newMailTemplateTree);
            SelectedMailTemplate = newMailTemplateTree;
        }

        /// <summary>
        /// Renaming is offered only for an Outlook template node itself, not for its group, because
        /// the check reads the reference rather than the group.
        /// </summary>
        private bool CanRenameTemplate()
        {
            return SelectedMailTemplate?.MailTemplateReference?.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate;
        }

        private void RenameMailTemplate()
        {
            // A cancelled or blank entry leaves both names as they are.
            var mailTemplateName = _dialogManager.ShowInputDialog("Mailvorlage umbenennen", "Bitte geben Sie den Namen der Mailvorlage ein.");

            if (string.IsNullOrWhiteSpace(mailTemplateName))
            {
                return;
            }
            
            // The selected node is among the children checked, so entering its current name is
            // reported as already used.
            if (MailTemplatesTreeList.Where(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate).Any(g => g.Children.Any(h => h.Name.Equals(mailTemplateName))))
            {
                _dialogManager.ShowDialog("Dieser Name wird bereits verwendet", "Achtung", MessageBoxButton.OK);
            }
            else
            {
                // Both the tree node and the cached template are renamed, because the cache lookup
                // and the server both match Outlook templates by caption.
                SelectedMailTemplate.Name = mailTemplateName;
                MailTemplate.Caption = mailTemplateName;
            }
        }

        /// <summary>
        /// Uses the same check as renaming: only Outlook template nodes qualify.
        /// </summary>
        private bool CanDeactivateTemplate()
        {
            return SelectedMailTemplate?.MailTemplateReference?.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate;
        }

        private void DeactivateMailTemplate()
        {
            // The confirmation text quotes the name from the node's reference.
            var message = "Wollen Sie die Mailvorlage '" + SelectedMailTemplate.MailTemplateReference.Name + "'" + " wirklich löschen?";
            var result = _dialogManager.ShowDialog(message, "Mailvorlage löschen", MessageBoxButton.YesNo);

            // A dialog result of 1 returns without any change.
            if (result == 1)
            {
                return;
            }

            // The template is only marked inactive, and the change reaches the server on the next
            // SaveTemplates. The node leaves the tree right away.
            MailTemplate.IsActive = false;
            // The node is removed from the Outlook group, but its DTO stays in
            // _loadedMailTemplates with IsActive false.
            MailTemplatesTreeList.First(f => f.MailTemplateGroup.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate).Children.Remove(SelectedMailTemplate);
        }

        /// <summary>
        /// Opens the account search with the typed text as the starting query. A null result leaves
        /// the scope unchanged.
        /// </summary>
        private void SearchCustomer()
        {
            var account = _dialogManager.ShowAccountSearch(CustomerSearchText);

            if (account == null)
            {
                return;
            }

            // The account name is set first. If the name is blank, the search text setter clears
            // the account, and the next line sets it again.
            CustomerSearchText = account.AccountName;
            // The AccountI3D setter reloads the template for the chosen account.
            AccountI3D = account.I3D;
        }

        /// <summary>
        /// Called from the SelectedMailTemplateMode setter. The returned task is dropped there.
        /// </summary>
        private async Task ResetValues()
        {
            // The backing fields are written directly so the branch and account setters do not
            // each start their own reload. A single LoadMailTemplateDetails at the end covers the
            // whole change. Branch mode preselects the branch marked IsDefault == 1, and every
            // other mode clears the branch.
            _selectedBranch = SelectedMailTemplateMode.ModeValue == MailTemplatesMode.Branch ? Branches.FirstOrDefault(f => f.IsDefault == 1) : null;
            _customerSearchText = string.Empty;
            _accountI3D = null;
            // The change notifications are raised by hand, because the setters were bypassed and
            // the bound views would not refresh otherwise.
            RaisePropertiesChanged(nameof(SelectedBranch), nameof(CustomerSearchText), nameof(AccountI3D));
            await LoadMailTemplateDetails();
        }

        /// <summary>
        /// Reloads the attachment list for the selected node and the current scope from the server.
        /// </summary>
        private async Task LoadAttachments()
        {
            // Attachments are listed per reference and scope, not per template id, so unsaved
            // templates can show them as well.
            if (SelectedMailTemplate == null)
            {
                return;
            }

            // The two null arguments are passed as they are. The scope comes from the branch, the
            // account and, in personal mode, the user.
            var attachments = await _connector.GetMailTemplateAttachments(
                SelectedMailTemplate.MailTemplateReference,
                SelectedBranch?.I3D,
                AccountI3D,
                null,
                null,
                await GetLoggedInUserI3D()).ThrowIfError();

            // The list is replaced rather than appended to, so switching scope does not mix
            // attachments from different scopes.
            Attachments.ReplaceAllWith(attachments);
        }

        /// <summary>
        /// Adding needs both a selected node and a loaded template, so the command stays disabled
        /// on group nodes and while a load is in progress.
        /// </summary>
        private bool CanAddAttachment()
        {
            return SelectedMailTemplate != null && MailTemplate != null;
        }

        private async Task AddAttachment()
        {
            // The dialog allows only existing files at existing paths.
            var dialog = new OpenFileDialog
            {
                CheckFileExists = true,
                CheckPathExists = true,
            };

            if (dialog.ShowDialog() == true)
            {
                // The whole file is read into memory. It is sent to the server at once, separately
                // from SaveTemplates.
                using (Stream fileStream = dialog.OpenFile())
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        // Copy the file content to the memory stream
                        await fileStream.CopyToAsync(memoryStream);

                        // Get the byte array from the memory stream
                        byte[] bytes = memoryStream.ToArray();
                        
                        // The attachment carries the same scope as the template: branch, account
                        // and personal flag. This lets it be listed again under that scope.
                        var attachment = new MailTemplateAttachmentDTO()
                        {
                            ObjectKind = SelectedMailTemplate.MailTemplateReference.ObjectKind,
                            SubObjectKind = SelectedMailTemplate.MailTemplateReference.SubObjectKind,
                            ObjectI3D = SelectedMailTemplate.MailTemplateReference.ObjectI3D,
                            Name = dialog.SafeFileName,
                            FileData = bytes,
                            FileSize = bytes.Length,
                            CreatedAt = DateTime.Now,
                            BranchI3D = SelectedBranch?.I3D,
                            AccountI3D = AccountI3D,
                            IsPersonal = SelectedMailTemplateMode.ModeValue == MailTemplatesMode.Personal,
                        };

                        var result = await _connector.SaveMailTemplateAttachment(attachment).ThrowIfError();
                        // The server's copy, which has its id, is added to the list instead of the
                        // local DTO.
                        Attachments.Add(result);
                    }

                }
            }
        }

        /// <summary>
        /// Deleting needs a selected node and at least one marked attachment.
        /// </summary>
        private bool CanDeleteAttachments()
        {
            return SelectedMailTemplate != null && SelectedAttachments.Any();
        }

        /// <summary>
        /// Deletes the marked attachments on the server and reloads the list for the current scope.
        /// Like adding, this does not wait for SaveTemplates.
        /// </summary>
        private async Task DeleteAttachments()
        {
            // The selection is cleared and the list reloaded from the server afterwards, so the
            // view shows what the server actually kept.
            await _connector.DeleteMailTemplateAttachments(SelectedAttachments.ToList()).ThrowIfError();

            SelectedAttachments.Clear();

            // The same scope arguments as in LoadAttachments are used, so the reloaded list
            // matches what the editor showed before.
            var attachments = await _connector.GetMailTemplateAttachments(
                SelectedMailTemplate.MailTemplateReference,
                SelectedBranch?.I3D,
                AccountI3D,
                null,
                null,
                await GetLoggedInUserI3D()).ThrowIfError();

            Attachments.ReplaceAllWith(attachments);
        }

        /// <summary>
        /// Opens a separate attachments view. It gets a new view model each time, which shares this
        /// connector and dialog manager.
        /// </summary>
        private void OpenGlobalAttachments()
        {
            var attachmentsViewModel = new AttachmentsViewModel(_dialogManager, _connector);
            _dialogManager.ShowAttachmentsView(attachmentsViewModel);
        }

        /// <summary>
        /// Called from the SelectedAttachment setter every time it is assigned, including to null.
        /// </summary>
        private void ShowFilePreview()
        {
            // With no node or no attachment selected, the preview shows its empty state instead of
            // the last file.
            if (SelectedMailTemplate == null || SelectedAttachment == null)
            {
                FilePreviewViewModel.ShowNoFile();
                return;
            }

            // The preview reads the name and bytes that the attachment DTO already holds. No
            // further server call is made here.
            FilePreviewViewModel.ShowFile(SelectedAttachment.Name, SelectedAttachment.FileData);
        }

        /// <summary>
        /// The list is rebuilt from scratch with the global variables first. The checks below are
        /// independent, so one reference can collect several sets. For example, SigningReceipts
        /// gets the receipt, keyword and signing sets, and the shipping confirmation gets the
        /// receipt set plus the shipping set.
        /// </summary>
        private async Task ShowVariable()
        {
            // The global variables are added before the group check, so group nodes and a cleared
            // selection still show them.
            Variables.Clear();
            AddGlobalVariables();

            if (SelectedMailTemplate == null || SelectedMailTemplate?.IsGroup == true)
            {
                return;
            }

            var selectedTemplate = SelectedMailTemplate.MailTemplateReference;

            // Escalation references get one variable set, chosen by their object I3D in
            // CreateEscalationServerVariable.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.Escalation)
            {
                var createEscalationServerVariable = CreateEscalationServerVariable();
                Variables.AddRange(createEscalationServerVariable);
            }

            // The general, CFlow frontend and CFlow kinds get the helpdesk variables from the
            // server plus the keyword variable.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.None || selectedTemplate.ObjectKind == BradefenObjectKindNumeric.CFlowFrontend ||
                selectedTemplate.ObjectKind == BradefenObjectKindNumeric.CFlow)
            {
                // The "Allgemein" group is skipped because the global variables were already added
                // under that name.
                Variables.AddRange((await _connector.GetAvailableHelpdeskVariables()).Data.Where(f => f.Group != "Allgemein")
                    .Select(f => new TextVariableViewModel(f)));
                AddKeywordVariable();
            }

            // Dunning templates take their variables from the dunning settings. A failure status
            // throws and ends the rebuild.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.ReceiptsToClaim || selectedTemplate.ObjectKind == BradefenObjectKindNumeric.ReceiptsToClaimLines)
            {
                var response = await _connector.GetDunningSettings();

                if (response.Status == ResultStatus.Failure)
                {
                    throw new Exception(response.Message, response.Error);
                }

                // Remove on the list accepts the null from FirstOrDefault when the date variable
                // is missing, and then removes nothing.
                var customerEmailTextVariables = response.Data.CustomerEmailTextVariables;
                // The date variable is taken out of the dunning list before it is shown.
                customerEmailTextVariables.Remove(customerEmailTextVariables.FirstOrDefault(f => f.Name == "@@HeutigesDatum@@"));
                Variables.AddRange(customerEmailTextVariables.Select(f => new TextVariableViewModel(f)));
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.MyDay)
            {
                // A failure status in the MyDay settings throws, just as the dunning branch does.
                var response = await _connector.GetMyDaySettings();
                if (response.Status == ResultStatus.Failure)
                {
                    throw new Exception(response.Message, response.Error);
                }

                // ObjectI3D 1 to 3 pick one of the three MyDay parameter lists. Any other value
                // adds nothing.
                switch (selectedTemplate.ObjectI3D)
                {
                    case 1:
                        Variables.AddRange(response.Data.DaySummaryTextParameters.Select(f => new TextVariableViewModel(f)));
                        break;
                    case 2:
                        Variables.AddRange(response.Data.DayNotFinalizedNotificationsTextParameters.Select(f => new TextVariableViewModel(f)));
                        break;
                    case 3:
                        Variables.AddRange(response.Data.DayNotFinalizedTeamLeaderNotificationsTextParameters.Select(f => new TextVariableViewModel(f)));
                        break;
                }
            }

            // These four kinds get the keyword variable before the receipt set, so it is listed
            // first among them.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.CustomerReceipt || selectedTemplate.ObjectKind == BradefenObjectKindNumeric.DocumentArchive || selectedTemplate.ObjectKind == BradefenObjectKindNumeric.SigningReceipts || selectedTemplate.ObjectKind == BradefenObjectKindNumeric.SigningWebclientLink)
            {
                var documentsVariables = CreateCustomerReceiptVariables();
                AddKeywordVariable();
                Variables.AddRange(documentsVariables);
            }

            // Supplier receipts follow the same pattern, with the supplier set in place of the
            // customer set.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.PurchaseReceipts)
            {
                var purchasereceiptsVariables = CreateSupplierReceiptVariables();
                AddKeywordVariable();
                Variables.AddRange(purchasereceiptsVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.Appointments)
            {
                var schedulingVariables = CreateSchedulingVariable();
                Variables.AddRange(schedulingVariables);
            }

            // CFlowLink with ObjectI3D 1 gets the link set. ObjectI3D 2, 3 or 4 gets the
            // notification set below, and any other value gets neither.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.CFlowLink && selectedTemplate.ObjectI3D == 1)
            {
                var cflowLinkVariable = CreateCFlowLinkVariable();
                Variables.AddRange(cflowLinkVariable);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.CFlowLink && (selectedTemplate.ObjectI3D == 2 ||
                 selectedTemplate.ObjectI3D == 3 || selectedTemplate.ObjectI3D == 4))
            {
                var cflowNoticeVariable = CreateCFlowVariable();
                Variables.AddRange(cflowNoticeVariable);
            }

            // A contract reference without an object I3D is the general contract node. With an
            // object I3D it is one of the per-kind children, which gets the contract type set.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.ContractGeneral && selectedTemplate.ObjectI3D == null)
            {
                var contractVariables = CreateContractVariable();
                Variables.AddRange(contractVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.ContractGeneral && selectedTemplate.ObjectI3D != null)
            {
                var contractTypeVariables = CreateContractTypeVariable();
                Variables.AddRange(contractTypeVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.Weblink)
            {
                var weblinkVariables = CreateWeblinkVariable();
                Variables.AddRange(weblinkVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.OnlineAppointment)
            {
                var onlineAppointmentVariables = CreateOnlineAppointementVariable();
                Variables.AddRange(onlineAppointmentVariables);
            }

            // Outlook templates ask the server for the helpdesk variables again on each selection.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.NewOutlookMailTemplate)
            {
                var helpdeskVariables = ((await _connector.GetAvailableHelpdeskVariables()).Data).Select(f => new TextVariableViewModel(f));
                // For Outlook templates the helpdesk variables are offered without the "Helpdesk"
                // group.
                Variables.AddRange(helpdeskVariables.Where(f => f.Group != "Helpdesk"));
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.GeneralNotification)
            {
                var deliveryServiceVariables = CreateDeliveryServiceVariables();
                Variables.AddRange(deliveryServiceVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.PLM)
            {
                var plmVariables = CreatePlmVariables();
                Variables.AddRange(plmVariables);
            }

            // The four account references are matched by comparing both the object kind and the
            // object I3D of the reference.
            if (selectedTemplate.ObjectKind == MailTemplateReferences.Account.Customer.ObjectKind && selectedTemplate.ObjectI3D == MailTemplateReferences.Account.Customer.ObjectI3D.Value)
            {
                var newAccountVariables = CreateNewAccountVariablesCustomer();
                Variables.AddRange(newAccountVariables);
            }

            if (selectedTemplate.ObjectKind == MailTemplateReferences.Account.Creditor.ObjectKind && selectedTemplate.ObjectI3D == MailTemplateReferences.Account.Creditor.ObjectI3D.Value)
            {
                var newAccountVariables = CreateNewAccountVariablesSupplier();
                Variables.AddRange(newAccountVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.TwoFactorAuth)
            {
                var twoFactorAuthVariables = CreateTwoFactorAuthVariables();
                Variables.AddRange(twoFactorAuthVariables);
            }
            

            if (selectedTemplate.ObjectKind == MailTemplateReferences.Account.ContactPerson.ObjectKind && selectedTemplate.ObjectI3D == MailTemplateReferences.Account.ContactPerson.ObjectI3D.Value)
            {
                var newAccountVariables = CreateNewAccountVariablesContact();
                Variables.AddRange(newAccountVariables);
            }

            if (selectedTemplate.ObjectKind == MailTemplateReferences.Account.Notification.ObjectKind && selectedTemplate.ObjectI3D == MailTemplateReferences.Account.Notification.ObjectI3D.Value)
            {
                var newAccountVariables = CreateNewAccountVariablesNotification();
                Variables.AddRange(newAccountVariables);
            }

            // The shipping confirmation also passed the customer receipt check above, so it gets
            // the receipt set and the shipping set.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.CustomerReceipt && selectedTemplate.ObjectI3D == (int)MailTemplateReferences.CustomerReceipt.DeliveryListShippingConfirmation.ObjectI3D)
            {
                var deliveryProductSend = CreateDeliveryProductSendVariables();
                Variables.AddRange(deliveryProductSend);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.WebOffer)
            {
                var webOfferVariables = CreateWebOfferVariables();
                Variables.AddRange(webOfferVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.Activities)
            {
                // Sub kind 20 picks the CRM activity set. Every other sub kind gets the general
                // activity set.
                if (selectedTemplate.SubObjectKind == 20)
                {
                    Variables.AddRange(CreateAccountActivitiesCrmVariables());
                }
                else
                {
                    Variables.AddRange(CreateAccountActivitiesVariables());
                }
            }

            // Order confirmations and self-service tickets reuse the new customer account
            // variables.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.OrderConfirmation || selectedTemplate.ObjectKind == BradefenObjectKindNumeric.SelfServiceStationTicket)
            {
                var newAccountVariables = CreateNewAccountVariablesCustomer();
                Variables.AddRange(newAccountVariables);
            }

            // SigningReceipts also passed the receipt check above, so the signing set comes after
            // the receipt and keyword variables.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.SigningReceipts)
            {
                var signingVariables = CreateSigningVariables();
                Variables.AddRange(signingVariables);
            }

            // Footer pages get the customer receipt set without the keyword variable.
            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.ReceiptFooterPage)
            {
                var customerReceiptVariables = CreateCustomerReceiptVariables();
                Variables.AddRange(customerReceiptVariables);
            }

            if (selectedTemplate.ObjectKind == BradefenObjectKindNumeric.WEB)
            {
                var webAccountVariables = CreateWebAccountVariables();
                Variables.AddRange(webAccountVariables);
            }

        }

        /// <summary>
        /// Every global variable is put in the group "Allgemein". This is the group that the CFlow
        /// branch filters out of the server list.
        /// </summary>
        private void AddGlobalVariables()
        {
            Variables.AddRange(MailTemplateVariableCollection.GlobalVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Allgemein" })));
        }

        /// <summary>
        /// Adds the one tracking placeholder under the group "Nachverfolgung", with a description
        /// for the view.
        /// </summary>
        private void AddKeywordVariable()
        {
            var tv = new TextVariable()
            {
                Group = "Nachverfolgung",
                Description = "Um E-Mail Zusammenhänge besser nachzuverfolgen und zu archiviren.",
                Name = "@@Nachverfolgungstext@@"
            };
            Variables.Add(new TextVariableViewModel(tv));
        }

        /// <summary>
        /// Picks an escalation variable class from the reference's object I3D and turns its
        /// variable titles into ungrouped entries.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateEscalationServerVariable()
        {
            var mailTemplate = SelectedMailTemplate.MailTemplateReference;
            // The basic set is the fallback. A null ObjectI3D matches no case and keeps it.
            var escalationvariablesBasic = new EscalationvariablesBasic();

            // ObjectI3D picks the escalation variable set. A value that is not listed keeps the
            // basic set. Cases 1 and 2 share the customer asset set.
            switch (mailTemplate.ObjectI3D)
            {
                case 1:
                case 2:
                    escalationvariablesBasic = new EscCustomerAssetVariables();
                    break;
                case 3:
                    escalationvariablesBasic = new EscDeliveryVariables();
                    break;
                case 22:
                    escalationvariablesBasic = new EscContractVariables();
                    break;
                case 7:
                    escalationvariablesBasic = new EscSupplierOrderVariables();
                    break;
                case 4:
                    if (mailTemplate.SubObjectKind == 20)
                    {
                        escalationvariablesBasic = new EscCustomerAssetVariables();
                    }

                    if (mailTemplate.ObjectI3D == 4)
                    {
                        escalationvariablesBasic = new EscLicenceEndVariables();
                    }

                    break;
                case 10:
                    escalationvariablesBasic = new EscTicketVariables();
                    break;
                case 12:
                    if (mailTemplate.ObjectI3D == 12)
                    {
                        escalationvariablesBasic = new EscOthersVariables();
                    }

                    if (mailTemplate.ObjectI3D == 29)
                    {
                        escalationvariablesBasic = new EscLicenceRememberVariables();
                    }

                    break;
                case 5000012:
                    escalationvariablesBasic = new EscOthersVariables();
                    break;
                case 58:
                    escalationvariablesBasic = new EscArticleImportVariables();
                    break;
                case 7600142:
                    escalationvariablesBasic = new EscVideoPortalVariables();
                    break;
                // ObjectI3D 0 uses the same others set as case 5000012.
                case 0:
                    escalationvariablesBasic = new EscOthersVariables();
                    break;
            }

            // Only the titles are used, so descriptions and groups are dropped here.
            return CreateEscalationVariable(escalationvariablesBasic.Variables.Select(f => f.Title).ToList());
        }

        /// <summary>
        /// Wraps each title in a variable with no group or description, keeping the order of the
        /// input list.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateEscalationVariable(List<string> escalationVariable)
        {
            var listEscalationVariable = new BradefenObservableCollection<TextVariableViewModel>();

            foreach (var item in escalationVariable)
            {
                // A missing title becomes an empty name, so the list always has one entry per
                // variable.
                var variable = new TextVariableViewModel(new TextVariable() { Name = item ?? "" });
                listEscalationVariable.Add(variable);
            }

            return listEscalationVariable;
        }

        /// <summary>
        /// Builds the receipt variables: the signature set for signing nodes, then the common and
        /// customer sets, and the tracking set for delivery lists and invoices.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateCustomerReceiptVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            // Signature variables are added only under the signing group. The same method serves
            // receipts, archive and footer pages without them.
            if (SelectedMailTemplate.MailTemplateGroup?.ObjectKind == BradefenObjectKindNumeric.SigningReceipts)
            {
                variables.AddRange(MailTemplateVariableCollection.SignatureVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Signierung" })));
            }

            variables.AddRange(MailTemplateVariableCollection.CommonReceiptVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Allgemein" })));
            variables.AddRange(MailTemplateVariableCollection.CustomerReceiptVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Kunde" })));

            // The comparison is against the reference objects themselves. Tracking variables are
            // added only for delivery lists and invoices.
            if (SelectedMailTemplate.MailTemplateReference == MailTemplateReferences.CustomerReceipt.DeliveryList || SelectedMailTemplate.MailTemplateReference == MailTemplateReferences.CustomerReceipt.Invoice)
            {
                variables.AddRange(MailTemplateVariableCollection.TrackingVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Allgemein" })));

            }

            return variables;
        }

        /// <summary>
        /// Builds the supplier receipt set: the common receipt variables under "Allgemein", then
        /// the supplier variables under "Kunde".
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateSupplierReceiptVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();
            variables.AddRange(MailTemplateVariableCollection.CommonReceiptVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Allgemein" })));
            variables.AddRange(MailTemplateVariableCollection.SupplierReceiptVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Kunde" })));

            return variables;
        }

        /// <summary>
        /// Wraps each licence variable name without a group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateLicenseVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.LicenseVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        /// <summary>
        /// Wraps each scheduling variable name without a group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateSchedulingVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.SchedulingVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        /// <summary>
        /// Puts all link variables in one group, "Link versenden".
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateCFlowLinkVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.CFlowLinkVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Link versenden" })));

            return variables;
        }

        /// <summary>
        /// Puts all form notification variables in one group with a long German caption.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateCFlowVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.CFlowVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Benachrichtigung an Bearbeiter/Absender, wenn Formular ausgefüllt" })));

            return variables;
        }

        /// <summary>
        /// Contract nodes get three groups in order: common contract variables, customer variables
        /// and contract variables.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateContractVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.CommonContractVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Allgemein" })));
            variables.AddRange(MailTemplateVariableCollection.CustomerReceiptVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Kunde" })));
            variables.AddRange(MailTemplateVariableCollection.ContractVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Vertrag" })));

            return variables;
        }

        /// <summary>
        /// Per-kind contract nodes draw from VariablesCollection, not from
        /// MailTemplateVariableCollection, and the entries get no group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateContractTypeVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(VariablesCollection.ContractTypVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        /// <summary>
        /// The weblink, online appointment, delivery service and PLM builders below each wrap one
        /// name list, with no group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateWeblinkVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.WeblinkVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        private BradefenObservableCollection<TextVariableViewModel> CreateOnlineAppointementVariable()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.OnlineAppointementVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        private BradefenObservableCollection<TextVariableViewModel> CreateDeliveryServiceVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.DeliveryServiceVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        private BradefenObservableCollection<TextVariableViewModel> CreatePlmVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.PlmVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        /// <summary>
        /// The subject set comes first under "Betreff", followed by the customer set under "Kunde".
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateNewAccountVariablesCustomer()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.NewAccountSubjectVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Betreff" })));
            variables.AddRange(MailTemplateVariableCollection.NewAccountVariablesCustomer.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Kunde" })));

            return variables;
        }

        /// <summary>
        /// Same shape as the customer builder, with the supplier set under "Lieferant".
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateNewAccountVariablesSupplier()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.NewAccountSubjectVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Betreff" })));
            variables.AddRange(MailTemplateVariableCollection.NewAccountVariablesSupplier.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Lieferant" })));

            return variables;
        }

        /// <summary>
        /// Reuses the customer name list, but under the group "Kontakt".
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateNewAccountVariablesContact()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.NewAccountSubjectVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Betreff" })));
            variables.AddRange(MailTemplateVariableCollection.NewAccountVariablesCustomer.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Kontakt" })));

            return variables;
        }

        /// <summary>
        /// Notification account templates get only the notification set, with no subject group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateNewAccountVariablesNotification()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();
            variables.AddRange(MailTemplateVariableCollection.NewAccountVariablesNotification.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Benachrichtigung" })));

            return variables;
        }

        /// <summary>
        /// Wraps each two-factor authentication variable name without a group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateTwoFactorAuthVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();
            variables.AddRange(MailTemplateVariableCollection.TwoFactorAuthVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        /// <summary>
        /// The shipping variables go under "Warenversand" and are added on top of the receipt set.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateDeliveryProductSendVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();
            variables.AddRange(MailTemplateVariableCollection.DeliveryProductSendVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Warenversand" })));

            return variables;
        }

        /// <summary>
        /// Web offer variables and signature variables both go under "Links", followed by the
        /// receipt variables under "Belege" and the employee variables under "Mitarbeiter".
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateWebOfferVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.WebOfferVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Links" })));
            variables.AddRange(MailTemplateVariableCollection.SignatureVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Links" })));
            variables.AddRange(MailTemplateVariableCollection.CustomerReceiptVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Belege" })));
            variables.AddRange(MailTemplateVariableCollection.EmployeeVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Mitarbeiter" })));

            return variables;
        }

        /// <summary>
        /// The CRM activity set, used when the activity sub kind is 20.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateAccountActivitiesCrmVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.CrmAccountActivityVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }
        /// <summary>
        /// The general activity set, used for every other activity sub kind.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateAccountActivitiesVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.AccountActivityVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            return variables;
        }

        /// <summary>
        /// Builds the signing variables: the employee set, then one signing set chosen by the
        /// reference's sub kind.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateSigningVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            var reference = SelectedMailTemplate.MailTemplateReference;

            variables.AddRange(MailTemplateVariableCollection.EmployeeVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Mitarbeiter" })));

            // The "Signierung" group is cleared before the accepted variable set is added. For sub
            // kinds 34 and 35 the group is replaced again, so exactly one signing set remains.
            variables.RemoveWhere(f => f.Group.Equals("Signierung"));
            variables.AddRange(MailTemplateVariableCollection.SigningAcceptedVariable.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Signierung" })));


            // Example: sub kind 34 ends with the employee set plus the accepted-by-customer set.
            // Sub kind 12 ends with the employee set plus the accepted set.
            if (reference.SubObjectKind == 34 || reference.SubObjectKind == 35)
            {
                variables.RemoveWhere(f => f.Group.Equals("Signierung"));
                variables.AddRange(MailTemplateVariableCollection.SigningAcceptedByCustomerVariable.Select(f => new TextVariableViewModel(new TextVariable() { Name = f, Group = "Signierung" })));
            }

            return variables;
        }

        /// <summary>
        /// Web account templates get the web account set followed by the account subject set, both
        /// without a group.
        /// </summary>
        private BradefenObservableCollection<TextVariableViewModel> CreateWebAccountVariables()
        {
            var variables = new BradefenObservableCollection<TextVariableViewModel>();

            variables.AddRange(MailTemplateVariableCollection.WebAccountVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f })));

            var accountVariables = MailTemplateVariableCollection.NewAccountSubjectVariables.Select(f => new TextVariableViewModel(new TextVariable() { Name = f }));
            variables.AddRange(accountVariables);

            return variables;
        }

        /// <summary>
        /// The loading state lives in the BindableBase property store through GetProperty and
        /// SetProperty. It is set through the interface by this.Loading.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            // The lambda names the interface property, so the stored value is keyed under
            // IsLoading.
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        /// <summary>
        /// The message text that this.Loading passes, such as the caption used while a template
        /// loads.
        /// </summary>
        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }
    }
}
