/*
 * Builds, from the user's choices, a three-line PowerShell script that starts msiexec for one
 * package. Setting InstallFilePath derives FileName and a size text and then regenerates Script.
 * The Parameters, InstallParameter and mode-flag setters regenerate Script only when their value
 * actually changes. Add and remove commands maintain a separate list of extra files, using a
 * multi-select file dialog and the current selection. The DTO constructor fills the exit-code
 * texts, creates the file list and switches on install mode, while the parameterless one only
 * wires the commands.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DevExpress.Mvvm;
using IFileInfo = DevExpress.Mvvm.IFileInfo;
using IOpenFileDialogService = DevExpress.Mvvm.IOpenFileDialogService;
using DevExpress.Mvvm.UI;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    /// <summary>
    /// View model for an MSI or PowerShell install step; changing the file, parameters or mode
    /// rebuilds Script.
    /// </summary>
    [DataContract]
    public class OwnPackageInstallStepViewModel : OwnPackageStepViewModel
    {
        /// <summary>
        /// Holds the full path as chosen; only its last segment reaches the script, through
        /// FileName.
        /// </summary>
        private string _installFilePath;
        private string[] _parameters;
        private string[] _successCodes;
        private string[] _successCodesList;
        private string _sourceDetails;
        private string _fileName;
        /// <summary>
        /// The three mode flags are independent booleans, and no setter clears the others, so
        /// several can be true at once; CreatePowerShellScript resolves them by precedence.
        /// </summary>
        private bool _isInstall;
        private bool _isUninstall;
        private bool _isRepair;
        private string _script;
        private BindableCollection<FileInfo> _AdditionalFiles;
        private FileInfo _selectedAdditionalFile;
        private string _installParameter;

        /// <summary>
        /// Assigning FileName directly does not rebuild Script; only the InstallFilePath setter
        /// updates it and then regenerates the script.
        /// </summary>
        [DataMember]
        public string FileName { get => _fileName; set => Set(ref _fileName, value); }

        [DataMember]
        public string InstallFilePath
        {
            get => _installFilePath;
            set
            {
                // An unchanged path skips both the derivation and the script rebuild.
                if (Set(ref _installFilePath, value))
                {
                    // A blank path clears the name and details but still falls through to the
                    // rebuild below.
                    if (String.IsNullOrWhiteSpace(InstallFilePath))
                    {
                        SourceDetails = String.Empty;
                        FileName = String.Empty;
                    }
                    else
                    {
                        // A relative path is resolved against the process's current directory.
                        FileInfo tempFileInfo = new FileInfo(InstallFilePath);

                        // Exists is false both for a missing path and for a path naming a folder,
                        // so either case clears FileName.
                        if (tempFileInfo.Exists)
                        {
                            // Name keeps only the last segment, e.g. C:\setup\tool.msi gives
                            // tool.msi, which is the value quoted in the script.
                            FileName = tempFileInfo.Name;

                            // 1572864 bytes gives 1.5 MB; the number is formatted with the current
                            // culture, so the decimal separator follows it.
                            SourceDetails = String.Format("Größe {0} MB", Decimal.Divide(tempFileInfo.Length, 1024 * 1024));
                        }
                        else
                        {
                            // The path text stays as typed even though no file was found.
                            SourceDetails = String.Empty;
                            FileName = String.Empty;
                        }
                    }
                    // Runs on every path change, including clearing, so Script then holds an empty
                    // file name.
                    CreatePowerShellScript();
                }
            }
        }

        [DataMember]
        public string SourceDetails { get => _sourceDetails; set => Set(ref _sourceDetails, value); }

        [DataMember]
        public string[] Parameters
        {
            get => _parameters;
            set
            {
                // Only replacing the whole array rebuilds Script; changing elements in place
                // passes through no setter and does not rebuild it.
                if (Set(ref _parameters, value))
                {
                    CreatePowerShellScript();
                }
            }
        }

        [DataMember]
        public string InstallParameter
        {
            get => _installParameter;
            set
            {
                // Switching between blank and non-blank text swaps the script between the custom
                // argument line and the composed one.
                if (Set(ref _installParameter, value))
                {
                    CreatePowerShellScript();
                }
            }
        }


        [DataMember]
        public bool IsInstall
        {
            get => _isInstall;
            set
            {
                // Clearing IsInstall does not set another mode; with all three flags false the
                // script still uses "/i".
                if (Set(ref _isInstall, value))
                {
                    CreatePowerShellScript();
                }
            }
        }
        [DataMember]
        public bool IsRepair
        {
            get => _isRepair;
            set
            {
                // Repair only shows up in the script while both IsInstall and IsUninstall are
                // false, e.g. IsRepair and IsUninstall both true still give "/x".
                if (Set(ref _isRepair, value))
                {
                    CreatePowerShellScript();
                }
            }
        }
        [DataMember]
        public bool IsUninstall
        {
            get => _isUninstall;
            set
            {
                // Uninstall takes effect only while IsInstall is false.
                if (Set(ref _isUninstall, value))
                {
                    CreatePowerShellScript();
                }
            }
        }

        /// <summary>
        /// Not a data member, so the code list is only filled by the DTO constructor and is not
        /// kept in the step JSON.
        /// </summary>
        public string[] SuccessCodesList { get => _successCodesList; set => Set(ref _successCodesList, value); }

        /// <summary>
        /// Stored with the step, but neither read by CreatePowerShellScript nor triggering a
        /// rebuild.
        /// </summary>
        [DataMember]
        public string[] SuccessCodes
        {
            get => _successCodes;
            set => Set(ref _successCodes, value);
        }

        /// <summary>
        /// Every rebuild assigns the whole text, so any edit made to Script is replaced the next
        /// time the path, parameters or a mode flag change.
        /// </summary>
        [DataMember]
        public string Script { get => _script; set => Set(ref _script, value); }

        /// <summary>
        /// Holds the extra files separately from the install file; the generated script does not
        /// refer to them.
        /// </summary>
        [DataMember]
        public BindableCollection<FileInfo> AdditionalFiles { get => _AdditionalFiles; set => Set(ref _AdditionalFiles, value); }

        /// <summary>
        /// Not a data member, so the selection is not kept with the step; the remove command reads
        /// it.
        /// </summary>
        public FileInfo SelectedAdditionalFile { get => _selectedAdditionalFile; set => Set(ref _selectedAdditionalFile, value); }

        #region commands
        /// <summary>
        /// The commands have public setters but are assigned by InitCommands in both constructors.
        /// </summary>
        public ICommand GetInstallFilePathCommand { get; set; }

        public ICommand AddAdditionalFileCommand { get; set; }

        public ICommand RemoveAdditionalFileCommand { get; set; }
        #endregion

        #region CTOR
        public OwnPackageInstallStepViewModel(DeployablePackageVersionStepDTO package)
            : base(package)
        {
            // Text for the exit codes offered in the view; each entry begins with its code or code
            // range.
            SuccessCodesList = new string[]
            {
                "0 Installation erfolgreich",
                "1 Unbekannter Fehler beim Ausführen von Fork",
                "2 Beendet mit Vorgabewert beim Aufruf von exit() erzwingen. Der Vorgabewert lautet 1",
                "3 Beendet, wenn die Verbindung des Signaldateideskriptors bei stderr unterbrochen wurde.",
                "4 Im Speicher fehlgeschlagen, Aufruf von malloc nicht erfolgreich",
                "5 Ungültige Argumente wurden an Windows SList-Funktion übergeben",
                "6 Ungültige Argumente wurden an Windows-NT-API-Funktion übergeben.",
                "7 Die Win32-API RegisterClass in Window() hat einen Fehler zurückgegeben ",
                "8 Die Win32-API-Datei CreateWindow() hat einen NULL-Zeiger zurückgegeben",
                "9 Die internen fivemakewndproc-Daten waren noch nicht definiert. Dieser Fehler wird von fivesubclasswndproc zurückgegeben, wenn pPrefivemakeData == NULL",
                "10 Ein r_Eval-Aufruf hat fehlgeschlagen.",
                "11 Ein clientdata-Aufruf hat fehlgeschlagen.",
                "12 Ein clientdata-Aufruf hat fehlgeschlagen.",
                "13-18 Siehe MKS-Fehler.",
                "19 Kann Umgebungsvariablen nicht analysieren",
                "20 Kann Update-Steuer-Datei nicht analysieren.",
                "21 Fehler in der Update-Steuer-Datei. Dies kann auftreten, wenn die Datei nicht erweitert wird, nicht bearbeitet wird und in Bearbeitung endet.",
                "22 Kann IFF-Datei nicht finden oder erstellen",
                "23 Fehler beim Schließen von Datei",
                "24 Kann eine bestimmte Datei nicht löschen.",
                "25 Kann eine bestimmte Datei nicht von Quelle auf Ziel kopieren.",
                "26 Datei erforderlich.",
                "27 Kann IFF-Datei nicht öffnen.",
                "28 Kann Datei nicht öffnen.",
                "29 Kann temporäre IFF-Prozessdatei nicht öffnen.",
                "30 Kann Verlegte-Protokoll-Datei nicht öffnen.",
                "31 Kann erforderlichen Eintrag nicht in der IFF-Datei finden.",
                "32 Verschiedene Dateien im Abschnitt Dateien werden umbenannt.",
                "33 Doppelte DLL-Registrationssektion in IFF-Datei.",
                "34 Doppelter DLL-Referenzzählereintrag im Abschnitt %globals.",
                "35 Syntaxfehler.",
                "36-39 Keine Verwendung.",
                "40 SWding-Bezeichner wurde zweimal in der IFF-Datei definiert.",
                "41 StartMenu-Eintragsfehler.",
                "42 DLL RefCnt Werte nicht übereinstimmend.",
                "43 Konvertierung von Eingabe in DWORD fehlgeschlagen.",
                "44 Übereinstimmung zwischen Bezeichner im Dateikomponente-Registrierungsschlüssel.",
                "45 Kennung im Prozedurvorbereiten Schritt nicht gefunden.",
                "46 Die zwei Dateien waren nicht zum ersten Mal identisch.",
                "47 Param-Argumente auf Kommandozeile in ungültigem Format",
                "48 Hilfsprogramm-Ausführungs-Fehler mit nicht-null-Rückgabewert.",
                "49-199 Siehe MKS-Fehler.",
                "200 Fehler beim Laden der Formulardatei",
                "201 Ungültige Argumente für IF-Funktion",
                "202 Der Aufruf zu setcursor() wurde von keinem folgenden Aufruf zu startmainloop() gefolgt.",
                "203 Die setcursor()-Anforderung benötigt die Laufzeit-Puffer-Bibliothek, die nicht ausgeführt wurde oder verfügbar ist.",
                "204 cwnd entspricht im Aufruf zu ResetHInstance() nicht dem aktiven Fenster",
                "205 Stellen Sie sicher, dass die Fehler 205 in der Datei fehler.ini hinzugefügt wurden.",
                "206 Ungültiger Packmodus."
            };
            // Commands are wired before the defaults below are applied.
            InitCommands();

            // Only the DTO constructor creates the collection; after the parameterless constructor
            // it stays null until set.
            AdditionalFiles = new BindableCollection<FileInfo>();
            // A new step defaults to install mode, which also builds the first script.
            IsInstall = true;
        }

        /// <summary>
        /// Leaves SuccessCodesList and AdditionalFiles null, all mode flags false and Script unset
        /// until properties are assigned.
        /// </summary>
        public OwnPackageInstallStepViewModel()
        {
            InitCommands();
        }

        #endregion

        #region helper
        /// <summary>
        /// Shared by both constructors, so both ways of creating the view model end up with the
        /// same three commands.
        /// </summary>
        private void InitCommands()
        {
            GetInstallFilePathCommand = new DelegateCommand(GetInstallFilePathByDialogMethod);
            AddAdditionalFileCommand = new DelegateCommand(AddAdditionalFile);
            // Remove is only enabled while a file is selected.
            RemoveAdditionalFileCommand = new DelegateCommand(RemoveAdditionalFile, CanRemoveAdditionalFile);
        }

        /// <summary>
        /// Gives the enable state for the remove command, based only on whether something is
        /// selected.
        /// </summary>
        private bool CanRemoveAdditionalFile()
        {
            return SelectedAdditionalFile != null;
        }

        /// <summary>
        /// Removes a single occurrence; if the same path was added twice, the other entry stays.
        /// </summary>
        private void RemoveAdditionalFile()
        {
            // The removed entry is matched by reference against the selected FileInfo.
            AdditionalFiles.Remove(SelectedAdditionalFile);
        }

        /// <summary>
        /// No filter is set, so any file type can be picked.
        /// </summary>
        private void AddAdditionalFile()
        {
            OpenFileDialogService ofd = new OpenFileDialogService()
            {
                Multiselect = true
            };
            // Cancelling leaves the list as it is.
            if (!ofd.ShowDialog())
                return;

            // Multi-select: every chosen file is added, and duplicates are not filtered.
            List<IFileInfo> selectedFiles = ((IOpenFileDialogService)ofd).Files.ToList();
            // Each IFileInfo from the dialog is turned into its full path before being wrapped in
            // a new FileInfo.
            foreach (string file in selectedFiles.Select(file => file.GetFullName()))
            {
                // The entry is appended whether or not the path is already in the list.
                AdditionalFiles.Add(new FileInfo(file));
            }
        }

        #region commands
        private void GetInstallFilePathByDialogMethod()
        {
            // The filter text pairs each label with its pattern, separated by "|", giving two
            // choices: .msi and .ps1.
            OpenFileDialogService ofd = new OpenFileDialogService()
            {
                Filter = "MSI (*.msi)|*.msi|PowerShell (*.ps1)|*.ps1",
                Multiselect = false
            };
            // A cancelled dialog keeps the current path and script.
            if (!ofd.ShowDialog())
                return;

            // Only the file name, not the full path, goes into the script via FileName.
            InstallFilePath = ofd.GetFullFileName();
        }
        #endregion

        /// <summary>
        /// Produces three lines: the quoted file name in $msiFilePath, the argument string in
        /// $processArgs and the Start-Process call. For example, FileName tool.msi with only
        /// IsUninstall set, Parameters null and InstallParameter blank gives $processArgs = "/x
        /// `"$msiFilePath`" /qn". PowerShell expands that to /x "tool.msi" /qn, so msiexec gets a
        /// path relative to its working directory.
        /// </summary>
        private void CreatePowerShellScript()
        {
            // Install takes precedence over uninstall, then repair; with none set it falls back to
            // "/i".
            string cmd = IsInstall ? "/i" : IsUninstall ? "/x" : IsRepair ? "/f" : "/i";
            // A non-blank InstallParameter replaces the whole argument string; otherwise it is
            // mode, the quoted package path, space-joined Parameters and "/qn", e.g. mode "/i" with
            // parameters A and B gives the argument text /i "<file>" A B /qn. Values are inserted
            // without escaping.
            Script = "$msiFilePath = " + '\u0022' + FileName + '\u0022' + Environment.NewLine
                    + (!String.IsNullOrWhiteSpace(InstallParameter) ? "$processArgs = \"" + InstallParameter + "\"" + Environment.NewLine : "$processArgs = \"" + cmd + " `\"$msiFilePath`\" " + (Parameters != null ? String.Join(" ", Parameters) + " " : String.Empty) + "/qn\"" + Environment.NewLine)
                    + "Start-Process \"msiexec.exe\" -ArgumentList $processArgs -NoNewWindow";
        }

        #endregion

        /// <summary>
        /// Marks the step as an install step for code that branches on StepKind.
        /// </summary>
        public override DeployablePackageStepKind StepKind => DeployablePackageStepKind.Install;
    }
}
