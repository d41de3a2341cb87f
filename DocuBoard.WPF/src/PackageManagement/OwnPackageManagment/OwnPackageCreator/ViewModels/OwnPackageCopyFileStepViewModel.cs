/*
 * Holds a copy step whose source is one file or one folder, plus a target and two overwrite flags.
 * The path strings and the FileInfo/DirectoryInfo objects update each other through their setters:
 * a chosen object writes its full name into the path, and a changed path checks that it exists,
 * stores the object and writes its size into SourceDetails. The dialog commands start this loop by
 * assigning File or Directory.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Models;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using System.Windows.Forms;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    [DataContract]
    public class OwnPackageCopyFileStepViewModel : OwnPackageStepViewModel
    {
        private SourceEnum _sourceSelection;
        private string _filePath;
        private string _folderPath;
        private string _sourceDetails;
        private string _targetSource;
        private bool _overwriteFiles;
        private bool _ignorOverwriteErrors;
        /// <summary>
        /// Null whenever the matching path is blank or does not exist; otherwise they name the same
        /// full path as the path string.
        /// </summary>
        private FileInfo? _file;
        private DirectoryInfo? _directory;

        [DataMember]
        public SourceEnum SourceSelection { get => _sourceSelection; set => Set(ref _sourceSelection, value); }

        [DataMember]
        public FileInfo? File
        {
            get => _file;
            set
            {
                // Set returns false for an unchanged value, which ends the round trip with
                // FilePath; assigning null leaves FilePath as it was.
                if (Set(ref _file, value))
                {
                    if (File != null)
                    {
                        // Writing back FullName turns a relative FilePath into its absolute form;
                        // the FilePath setter then finds the same FullName on File and stops.
                        FilePath = File.FullName;
                    }
                }
            }
        }

        [DataMember]
        public string FilePath
        {
            get => _filePath;
            set
            {
                if (Set(ref _filePath, value))
                {
                    if (string.IsNullOrWhiteSpace(FilePath))
                    {
                        SourceDetails = string.Empty;
                        File = null;
                    }
                    else
                    {
                        FileInfo tempFileInfo = new FileInfo(FilePath);
                        if (tempFileInfo.Exists)
                        {
                            // Compared by full name rather than by reference, so re-entering from
                            // the File setter does not assign a new object and recurse again.
                            if (!tempFileInfo.FullName.Equals(File?.FullName))
                            {
                                File = tempFileInfo;
                            }
                            // Exact bytes divided by 1,048,576, unrounded and in the current
                            // culture's number format: 5,242,880 bytes gives 5 MB, 1,000,000 bytes
                            // gives 0.95367431640625 MB.
                            SourceDetails = string.Format("Größe {0} MB", Decimal.Divide(tempFileInfo.Length, 1024 * 1024));
                        }
                        else
                        {
                            // A path that does not exist keeps its text but drops the file object.
                            SourceDetails = string.Empty;
                            File = null;
                        }
                    }
                }
            }
        }

        [DataMember]
        public DirectoryInfo? Directory
        {
            get => _directory;
            set
            {
                if (Set(ref _directory, value))
                {
                    if (Directory != null)
                    {
                        FolderPath = Directory.FullName;
                    }
                }
            }
        }

        [DataMember]
        public string FolderPath
        {
            get => _folderPath;
            set
            {
                if (Set(ref _folderPath, value))
                {
                    if (string.IsNullOrWhiteSpace(FolderPath))
                    {
                        SourceDetails = string.Empty;
                        Directory = null;
                    }
                    else
                    {
                        DirectoryInfo tempDirectoryInfo = new DirectoryInfo(FolderPath);
                        if (tempDirectoryInfo.Exists)
                        {
                            // Same full-name check as for files, which keeps the Directory setter
                            // from looping back here.
                            if (!tempDirectoryInfo.FullName.Equals(Directory?.FullName))
                            {
                                Directory = tempDirectoryInfo;
                            }

                            long size = 0;
                            // Walks every subfolder, so a large tree makes each path change slow;
                            // access errors while listing leave the details empty.
                            try
                            {
                                // Directory here is the property, not System.IO.Directory, so this
                                // is DirectoryInfo.GetFiles, and the Length values of its FileInfo
                                // results are summed in bytes.
                                foreach (var file in Directory.GetFiles("*", SearchOption.AllDirectories))
                                {
                                    size += file.Length;
                                }
                            }
                            catch (UnauthorizedAccessException)
                            {
                                // Only UnauthorizedAccessException is caught; returning here skips
                                // the size text, but Directory has already been updated above.
                                SourceDetails = string.Empty;
                                return;
                            }

                            SourceDetails = string.Format("Größe {0} MB", Decimal.Divide(size, 1024 * 1024));
                        }
                        else
                        {
                            SourceDetails = string.Empty;
                            Directory = null;
                        }
                    }
                }
            }
        }

        [DataMember]
        public string SourceDetails { get => _sourceDetails; set => Set(ref _sourceDetails, value); }

        [DataMember]
        public string TargetSource { get => _targetSource; set => Set(ref _targetSource, value); }
        [DataMember]
        public bool OverwriteFiles { get => _overwriteFiles; set => Set(ref _overwriteFiles, value); }

        [DataMember]
        public bool IgnorOverwriteErrors { get => _ignorOverwriteErrors; set => Set(ref _ignorOverwriteErrors, value); }

        #region commands
        public ICommand GetFilePathCommand { get; private set; }

        public ICommand GetFolderPathCommand { get; private set; }

        #endregion

        #region CTOR
        /// <summary>
        /// Builds the model from a stored step and defaults the source choice to a file;
        /// copy-specific values are not read from the DTO here.
        /// </summary>
        public OwnPackageCopyFileStepViewModel(DeployablePackageVersionStepDTO step)
            : base(step)
        {
            GetFilePathCommand = new DelegateCommand(GetFilePathByDialogMethod);
            GetFolderPathCommand = new DelegateCommand(GetFolderPathByDialogMethod);

            SourceSelection = SourceEnum.File;
        }

        /// <summary>
        /// Skips the base DTO setup, so Step stays null and SourceSelection keeps the enum's
        /// default value.
        /// </summary>
        public OwnPackageCopyFileStepViewModel()
        {
            GetFilePathCommand = new DelegateCommand(GetFilePathByDialogMethod);
            GetFolderPathCommand = new DelegateCommand(GetFolderPathByDialogMethod);
        }
        #endregion

        #region private helper

        #region commands
        private void GetFilePathByDialogMethod()
        {
            OpenFileDialogService ofd = new OpenFileDialogService()
            {
                Multiselect = false
            };
            if (!ofd.ShowDialog())
                return;

            // Assigning File runs its setter, which fills FilePath and, through it, the size text;
            // a cancelled dialog returned above without touching either.
            File = new FileInfo(ofd.GetFullFileName());
        }

        private void GetFolderPathByDialogMethod()
        {
            FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();
            folderBrowserDlg.Description = LocalizedStrings.GetFolderPathByDialogMethod_OrdnerKopieren;
            folderBrowserDlg.SelectedPath = String.Empty;
            DialogResult result = folderBrowserDlg.ShowDialog();

            // Any result other than OK leaves Directory unchanged.
            if(result == DialogResult.OK)
            {
                Directory = new DirectoryInfo(folderBrowserDlg.SelectedPath);
            }
        
        }

        #endregion

        #endregion

        /// <summary>
        /// The base class writes this kind into the DTO and uses it as the fallback step name.
        /// </summary>
        public override DeployablePackageStepKind StepKind => DeployablePackageStepKind.CopyFile;
    }
}
