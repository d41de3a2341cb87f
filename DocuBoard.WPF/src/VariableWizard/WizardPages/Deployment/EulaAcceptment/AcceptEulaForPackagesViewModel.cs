/*
 * Wizard page that loads license texts for the package versions chosen on an earlier page and lets
 * the user step through them, accepting or declining each one. OnOtherPagePushData stores the
 * deployment information and enables the page only when some device has versions to install.
 * OnActivateAsync collects the distinct versions and passes them to LoadEula. LoadEula queries the
 * backend in at most two requests and builds a sorted EulaVersion array. The navigation methods
 * keep CurrentEulaNumber and CurrentEula pointing at the same entry. Accept and decline push the
 * whole array to other pages so they see the acceptance state.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.EulaAcceptment
{
    public class AcceptEulaForPackagesViewModel : VariableWizardPage
    {
        private readonly IMessageManager _messageManager;
        private readonly IPackageVersionEulaService _packageVersionEulaService;
        private readonly IPackageManagerService _packageManagerService;
        private InventoryWizardPagePackageDeploymentInformationChanged _packageDeploymentInformation;

        /// <summary>
        /// Each command wraps a method of this class. AcceptAllCommand marks every loaded license
        /// as accepted in one step.
        /// </summary>
        public AcceptEulaForPackagesViewModel(IMessageManager messageManager, IPackageVersionEulaService packageVersionEulaService, IPackageManagerService packageManagerService) : base(new BitmapImage(ResourceLinks.Text), LocalizedStrings.AkzeptierenSieDieLizenzbestimmungenUmFortzufahren)
        {
            _messageManager = messageManager;
            _packageVersionEulaService = packageVersionEulaService;
            _packageManagerService = packageManagerService;

            nextCommand = new DelegateCommand(clickNext);
            previousCommand = new DelegateCommand(clickPrevious);
            declineCommand = new DelegateCommand(ClickDecline);
            acceptCommand = new DelegateCommand(ClickAccept);

            _versionsCache = new System.Collections.Generic.List<DeployablePackageVersionDTO>();


            AcceptAllCommand = new DelegateCommand(AcceptAllEula);
        }

        public ICommand nextCommand { get; private set; }
        public ICommand previousCommand { get; private set; }
        public ICommand declineCommand { get; private set; }
        public ICommand acceptCommand { get; private set; }

        public ICommand AcceptAllCommand { get; private set; }

        /// <summary>
        /// Loaded licenses in display order. CurrentEulaNumber is a zero-based index into this
        /// array.
        /// </summary>
        private EulaVersion[] _eulaStrings;

        public EulaVersion[] EulaStrings
        {
            get { return _eulaStrings; }
            set
            {
                Set(ref _eulaStrings, value);
            }
        }

        public EulaVersion CurrentEulaVerions { get; set; }

        /// <summary>
        /// Index of the shown license. Every navigation method changes it together with CurrentEula
        /// so the two never point at different entries.
        /// </summary>
        private int _currentEulaNumber;
        private readonly System.Collections.Generic.List<DeployablePackageVersionDTO> _versionsCache;

        private EulaVersion _currentEula;

        public EulaVersion CurrentEula
        {
            get { return _currentEula; }
            set { Set(ref _currentEula, value); }
        }

        public int CurrentEulaNumber
        {
            get { return _currentEulaNumber; }
            set
            {
                Set(ref _currentEulaNumber, value);
            }
        }

        /// <summary>
        /// Set to true at the start of LoadEula while the backend requests run.
        /// </summary>
        private bool _isLoadingEula;

        public bool IsLoadingEula
        {
            get { return _isLoadingEula; }
            set { Set(ref _isLoadingEula, value); }
        }


        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // Without deployment information the method returns without touching the licenses
            // already loaded.
            if (_packageDeploymentInformation?.DeploymentDevices == null)
            {
                return;
            }

            // Flattens the versions of all devices. Distinct drops repeats, so a version object
            // shared by two devices yields one license entry.
            var allVersions = _packageDeploymentInformation.DeploymentDevices.SelectMany(x => x.PackagesVersionsToInstall).Distinct().ToList();

            // With no versions, every piece of license state is reset, so nothing from an earlier
            // activation stays visible.
            if (allVersions.Count == 0)
            {
                CurrentEulaVerions = null;
                CurrentEula = null;
                CurrentEulaNumber = 0;
                EulaStrings = new EulaVersion[0];
                IsLoadingEula = false;
                return;
            }

            await LoadEula(allVersions);
        }

        /// <summary>
        /// Versions are split by id. Those with I3D 0 and a VersionPortalI3D are queried by portal
        /// id; those with I3D above 0 are queried by version id. For example, versions (I3D 0,
        /// portal 7), (I3D 5) and (I3D 5) give one request with [7] and one with [5]. Results from
        /// both requests are merged into one list.
        /// </summary>
        public async Task LoadEula(System.Collections.Generic.List<VersionViewModel> versions)
        {
            IsLoadingEula = true;

            var backendInterface = new AssetManagementServerService();
            var eulaDtos = new System.Collections.Generic.List<DeployablePackageVersionEulaDTO>();
            // Lade die eulas für alle i3ds
            var i3DPortalVersions = versions.Where(x => x.I3D == 0 && x.VersionPortalI3D.HasValue).Select(x => x.VersionPortalI3D).Cast<int>().Distinct().ToList();

            if (i3DPortalVersions.Count > 0)
            {
                var allDtos = await backendInterface.GetAllPackageVersionEulaDtos(new DeployablePackageVersionEulaFilter()
                {
                    VersionPortalI3DList = i3DPortalVersions
                });

                // On error the message is shown and the method returns before EulaStrings is
                // rebuilt, so the previous array stays in place.
                if (allDtos.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AcceptEulaForPackagesViewModel_LoadEula_EsIstFolgenderFehlerBeimLadenDerEULAsAufgetreten01, Environment.NewLine, allDtos.Message), LocalizedStrings.EulaFehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                eulaDtos.AddRange(allDtos.Data);
            }

            var listU3Ds = versions.Where(x => x.I3D > 0).Select(x => x.I3D).Distinct().ToList();

            if (listU3Ds.Count > 0)
            {
                var allDtos = await backendInterface.GetAllPackageVersionEulaDtos(new DeployablePackageVersionEulaFilter()
                {
                    VersionI3DList = listU3Ds
                });

                // An error here also discards the entries already collected by the portal-id
                // request.
                if (allDtos.IsError)
                {

                    _messageManager.ShowError(string.Format(LocalizedStrings.AcceptEulaForPackagesViewModel_LoadEula_EsIstFolgenderFehlerBeimLadenDerEULAsAufgetreten01, Environment.NewLine, allDtos.Message), LocalizedStrings.EulaFehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                eulaDtos.AddRange(allDtos.Data);
            }

            IsLoadingEula = false;
            // Erstelle Eula Objekte
            EulaStrings = new EulaVersion[eulaDtos.Count];

            for (int i = 0; i < eulaDtos.Count; i++)
            {

                // Finde die unser Version hier raus
                var correctUnserVersion = versions.FirstOrDefault(x => x.I3D == eulaDtos[i].I3D || (x.VersionPortalI3D.HasValue && x.VersionPortalI3D == eulaDtos[i].PortalI3D));
                EulaStrings[i] = new EulaVersion(eulaDtos[i].I3D, eulaDtos[i].Eula, correctUnserVersion?.PackageID, correctUnserVersion?.Version, correctUnserVersion?.PackageI3D ?? 0);
            }

            // Sorting happens after the array is filled, so the index used by navigation refers to
            // sorted order. Both index and current entry then restart at the first sorted license.
            EulaStrings = EulaStrings.OrderBy(x => x.VersionName).ThenBy(x => x.Version).ToArray();
            CurrentEulaNumber = 0;
            CurrentEula = EulaStrings.Length > 0 ? EulaStrings[0] : null;
            
        }

        /// <summary>
        /// Does nothing when no licenses are loaded or the last one is shown. For example, with 3
        /// licenses at index 2, the check 2 &gt;= 2 returns.
        /// </summary>
        public void clickNext()
        {
            // Wenn wir schon bei der letzten Seite sind dann dürfen wir nicht weiter
            if (EulaStrings == null || CurrentEulaNumber >= EulaStrings.Length - 1)
            {
                return;
            }

            CurrentEula = EulaStrings[CurrentEulaNumber + 1];
            CurrentEulaNumber++;
        }

        /// <summary>
        /// Does nothing on the first license. The current entry and the index move back together.
        /// </summary>
        public void clickPrevious()
        {
            // Wenn wir schon bei der ersten Seite sind dann dürfen wir nicht nach hinten gehen
            if (CurrentEulaNumber == 0)
            {
                return;
            }

            CurrentEula = EulaStrings[CurrentEulaNumber - 1];
            CurrentEulaNumber--;
        }

        /// <summary>
        /// Accepts every license and jumps to the last one.
        /// </summary>
        private void AcceptAllEula()
        {
            if (EulaStrings == null || EulaStrings.Length == 0)
            {
                return;
            }

            foreach (var version in EulaStrings)
            {
                version.Accepted = true;
            }

            CurrentEula = EulaStrings[EulaStrings.Length - 1];
            CurrentEulaNumber = EulaStrings.Length - 1;
            // Set raises a notification only when the value changes. If the last license was
            // already shown, this explicit call is what makes bindings keyed on the index, such as
            // the color converter, recompute.
            NotifyOfPropertyChange(() => CurrentEulaNumber);

            // Wir schicken die Info das der Eulas akzeptiert wurden
            // Wir müssen es so lösen da sonst die Navigation falsch gesetzt wird
            PushData(new AcceptEulaWizardData(EulaStrings));
            // The acceptance array is pushed first, then the signal naming this page.
            PushData(new VariableWizardPageCanStartTasksChanged(this));
        }

        /// <summary>
        /// Accepts the shown license, pushes the state, then advances with clickNext. On the last
        /// license it stays put.
        /// </summary>
        public void ClickAccept()
        {
            // Also returns if EulaStrings is still null, i.e. before any load.
            if (EulaStrings == null || EulaStrings.Length == 0)
            {
                return;
            }

            EulaStrings[CurrentEulaNumber].Accepted = true;
            // The index itself did not change, so this forced notification makes bindings keyed on
            // it, such as the accepted color, refresh.
            NotifyOfPropertyChange(() => CurrentEulaNumber);

            // Wir schicken die Info das der Eulas akzeptiert wurden
            // Wir müssen es so lösen da sonst die Navigation falsch gesetzt wird
            PushData(new AcceptEulaWizardData(EulaStrings));
            PushData(new VariableWizardPageCanStartTasksChanged(this));

            clickNext();
        }

        /// <summary>
        /// Sets the shown license to false rather than null. Unlike ClickAccept, it does not
        /// advance and pushes no can-start signal.
        /// </summary>
        public void ClickDecline()
        {
            if (EulaStrings == null || EulaStrings.Length == 0)
            {
                return;
            }

            EulaStrings[CurrentEulaNumber].Accepted = false;
            NotifyOfPropertyChange(() => CurrentEulaNumber);

            // Wir schicken die Info das der Eulas akzeptiert wurden
            // Wir müssen es so lösen da sonst die Navigation falsch gesetzt wird
            PushData(new AcceptEulaWizardData(EulaStrings));
        }

        /// <summary>
        /// Creates a new directory with a random name under the user's temp path and returns its
        /// full path. Nothing in this class deletes it.
        /// </summary>
        public string GetTemporaryDirectory()
        {
            string tempDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        /// <summary>
        /// Runs on every push of deployment information, so a later push with versions enables the
        /// page again.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPagePackageDeploymentInformationChanged data)
            {
                _packageDeploymentInformation = data;
                // Wenn nichts ausgewählt wurde dann blocken wir die Seite
                if (_packageDeploymentInformation?.DeploymentDevices == null || _packageDeploymentInformation.DeploymentDevices.Count == 0 || !_packageDeploymentInformation.DeploymentDevices.SelectMany(x => x.PackagesVersionsToInstall).Any() == true)
                {
                    // Disabled when there is no data, no device, or no version to install on any
                    // device.
                    IsEnabled = false;
                }
                else
                {
                    IsEnabled = true;
                }
            }
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
