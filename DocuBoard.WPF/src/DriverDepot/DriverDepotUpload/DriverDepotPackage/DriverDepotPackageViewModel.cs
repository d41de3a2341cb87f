/*
 * Edits, saves and downloads one driver package, stored as a zip archive under a GUID through
 * DriverDepotFileService. Editing extracts the archive, or starts empty, into a per-instance temp
 * folder and builds a RootFolder tree over it. The add-files and add-folders commands copy into
 * that tree and rebuild it. SaveOrUpdateDriverPackage zips the folder back and replaces the stored
 * file, or deletes it when the tree is empty. Dispose removes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen.DriverDepot.Protocol;
using DocuBoard.BL.Bradefen.DriverDepot.Protocol.Local;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities.DriverDepot;
using DocuBoard.Logging;
using DocuBoard.WPF.Annotations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.FileExplorerTree;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using FileAttributes = System.IO.FileAttributes;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using PathPair = DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels.Pair<string, string>;
using Result = DocuBoard.Common.Helper.Result;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.DriverDepotPackage;

/// <summary>
/// FileGuid, FileSize and FileUpdateDate are cleared together when the package is deleted or found
/// missing, so a null FileGuid makes the next save create a new package.
/// </summary>
public class DriverDepotPackageViewModel : INotifyPropertyChanged, IDisposable
{
    private readonly IMessageManager _messageManager;
    /// <summary>
    /// Unique working folder per instance under the system temp path; everything is extracted into,
    /// copied into and zipped from here, and the constructor creates it up front.
    /// </summary>
    private readonly string _tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private Guid? _fileGuid;
    private readonly DriverDepotSetting _driverDepotSetting;
    /// <summary>
    /// Created and initialized on first need by DeletePackage, SavePackageTo or EditDriverPackage.
    /// </summary>
    private DriverDepotFileService _fileService;
    /// <summary>
    /// Set once the working tree exists; the add commands check it to decide whether
    /// EditDriverPackage must run first.
    /// </summary>
    private bool _isDriverPackageExtractInTempFolder;
    private FolderTreeItemViewModel _rootFolder;
    private long? _fileSize;

    public DriverDepotPackageViewModel(IMessageManager messageManager, Guid? fileGuid, long? fileSize,
        DateTime? fileUpdateDate)
    {
        FileSize = fileSize;
        FileUpdateDate = fileUpdateDate;
        _messageManager = messageManager;
        _fileGuid = fileGuid;
        // The loaded setting can be null; EditDriverPackage reports that as missing configuration.
        _driverDepotSetting = IoC.Get<ILocalInformationStorageService>().LoadLocalInformation<DriverDepotSetting>();
        Directory.CreateDirectory(_tempPath);

        InitializeCommands();
    }

    public ICommand EditDriverPackageCommand { get; private set; }
    public ICommand AddFilesToDriverVersionCommand { get; private set; }
    public ICommand AddFoldersToDriverVersionCommand { get; private set; }
    public ICommand SavePackageToCommand { get; private set; }
    public ICommand DeletePackageCommand { get; private set; }

    public FolderTreeItemViewModel RootFolder
    {
        get => _rootFolder;
        set
        {
            _rootFolder = value;
            OnPropertyChanged();
        }
    }

    public bool IsDriverPackageExtractInTempFolder
    {
        get => _isDriverPackageExtractInTempFolder;
        set
        {
            _isDriverPackageExtractInTempFolder = value;
            OnPropertyChanged();
        }
    }

    private void InitializeCommands()
    {
        // CanEditDriverPackage returns true unconditionally, so these commands stay enabled and
        // each handler itself makes sure the package is extracted.
        EditDriverPackageCommand = new AsyncCommand(EditDriverPackage, CanEditDriverPackage);

        AddFilesToDriverVersionCommand = new AsyncCommand(AddFilesToDriverVersion, CanEditDriverPackage);

        AddFoldersToDriverVersionCommand = new AsyncCommand(AddFoldersToDriverVersion, CanEditDriverPackage);

        // Only the command parameter is passed, so saveToPath stays null and SavePackageTo asks
        // for a folder.
        SavePackageToCommand = new AsyncCommand<object>(param => SavePackageTo(param), CanSavePackageTo);

        DeletePackageCommand = new AsyncCommand(DeletePackage, CanDeletePackage);
    }

    public bool CanDeletePackage()
    {
        if (!FileGuid.HasValue)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Without a GUID nothing is stored, so success is returned without calling the service. A
    /// successful delete clears GUID, size and date, so a later save generates a new GUID.
    /// </summary>
    public async Task<Result> DeletePackage()
    {
        if (!FileGuid.HasValue)
        {
            return Result.AsSuccess();
        }

        if (_fileService == null)
        {
            _fileService = new DriverDepotFileService();
            await _fileService.Initialize(_driverDepotSetting);
        }

        var result = await _fileService.DeleteFile(FileGuid.ToString());

        if (result.IsSuccess)
        {
            _fileGuid = null;
            FileSize = null;
            FileUpdateDate = null;
        }

        return result;
    }

    private bool CanSavePackageTo(object parameters)
    {
        if (!FileGuid.HasValue || parameters == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Joins the parts with " - " after replacing each invalid file-name character with '_'
    /// directly in the passed list; a null list gives null.
    /// </summary>
    private string CreateFileNameString(List<string> strings, int maxLength = 255)
    {
        if (strings == null)
        {
            return null;
        }

        for (var i = 0; i < strings.Count; i++)
        {
            foreach (var invalidChar in Path.GetInvalidFileNameChars())
            {
                strings[i] = strings[i].Replace(invalidChar, '_');
            }
        }

        var fileName = string.Join(" - ", strings);

        // The longest part loses its last 10 characters, is trimmed and moved to the list's end.
        // With maxLength 20 and parts Net, AdapterDriverName, v1, the 28-character name becomes
        // "Net - v1 - Adapter", 18 characters.
        while (fileName.Length > maxLength)
        {
            var element = strings.OrderByDescending(x => x.Length).First();
            strings.Remove(element);
            element = element.Substring(0, element.Length - 10).Trim();
            strings.Add(element);
            fileName = string.Join(" - ", strings);
        }

        return fileName;
    }

    /// <summary>
    /// Downloads the package and extracts it into a new folder named after it. parameters must be
    /// an object[] holding category, driver name and version name at indexes 0 to 2; a null
    /// saveToPath opens a folder dialog, and cancelling it ends the method.
    /// </summary>
    public async Task SavePackageTo(object parameters, string saveToPath = null)
    {
        if (!_fileGuid.HasValue || parameters == null)
        {
            return;
        }

        string category = ((object[])parameters)[0].ToString();
        string driverName = ((object[])parameters)[1].ToString();
        string driverVersionName = ((object[])parameters)[2].ToString();
        
        if (_fileService == null)
        {
            _fileService = new DriverDepotFileService();
            await _fileService.Initialize(_driverDepotSetting);
        }

        if (saveToPath == null)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            var result = dialog.ShowDialog();

            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            
            saveToPath = dialog.SelectedPath;
        }

        // The name limit is 248 minus the directory length, e.g. a 10-character directory such as
        // C:\Drivers allows 238 characters.
        var destinationFileNameWithoutExtension = CreateFileNameString(new List<string>
            {
                category,
                driverName,
                driverVersionName
            },
            (248 - saveToPath.Length));
        var destinationPath = Path.Combine(saveToPath, destinationFileNameWithoutExtension);

        if (!Directory.Exists(destinationPath))
        {
            Directory.CreateDirectory(destinationPath);
        }

        var response = await _fileService.GetFile(_fileGuid.ToString(), FileUpdateDate.Value);

        if (response.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimLadenDesTreibersAufgetreten01,
                    Environment.NewLine, response.Message),
                "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

            return;
        }

        // Only the local archive is read afterwards, so the returned stream is closed and the
        // archive is opened by the path from DriverDepotLocalFileService.
        response.Data.Close();

        var localFullFileName = await DriverDepotLocalFileService.GetFullFileName(_fileGuid.ToString(),
            _driverDepotSetting);
        // Extraction runs on a worker thread and turns any exception, such as files already
        // existing in the destination, into an error Result shown to the user.
        var result2 = await Task.Run(() =>
        {
            try
            {
                 ZipFile.ExtractToDirectory(localFullFileName, destinationPath);
                return Result.AsSuccess();
            }
            catch (Exception e)
            {
                return Result.FromException(e);
            }
        });

        if (result2.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimEntpackenDesTreibersAufgetreten01,
                    Environment.NewLine, result2.Message),
                "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private async Task AddFoldersToDriverVersion()
    {
        // When EditDriverPackage still leaves the tree unextracted, e.g. missing settings or a
        // load error, nothing is added.
        if (!IsDriverPackageExtractInTempFolder)
        {
            await EditDriverPackage();

            if (!IsDriverPackageExtractInTempFolder)
            {
                return;
            }
        }

        var dialog = new System.Windows.Forms.FolderBrowserDialog();
        var result = dialog.ShowDialog();

        if (result != System.Windows.Forms.DialogResult.OK)
        {
            return;
        }

        // The chosen folder is copied under its own name below the tree root off the UI thread,
        // then the tree is rebuilt to show it.
        await Task.Run(() => { CopyDirectory(dialog.SelectedPath); });
        await RefreshRootFolder();
    }

    private bool CanEditDriverPackage()
    {
        return true;
    }

    private async Task AddFilesToDriverVersion()
    {
        if (!IsDriverPackageExtractInTempFolder)
        {
            await EditDriverPackage();

            if (!IsDriverPackageExtractInTempFolder)
            {
                return;
            }
        }

        // Several files can be picked at once; CopyFiles collects per-file errors instead of
        // stopping at the first.
        var openFileDialog = new OpenFileDialog();
        openFileDialog.ValidateNames = false;
        openFileDialog.CheckFileExists = true;
        openFileDialog.CheckPathExists = true;
        openFileDialog.Multiselect = true;

        if (!openFileDialog.ShowDialog().GetValueOrDefault())
        {
            return;
        }

        await CopyFiles(openFileDialog.FileNames);
        await RefreshRootFolder();
    }

    /// <summary>
    /// No tree means nothing was edited and success is returned; an empty tree deletes the stored
    /// package, or does nothing if none exists. Otherwise an existing stored file is deleted and
    /// the zip saved again under the same GUID, or a new GUID is created for a first save.
    /// </summary>
    public async Task<Result> SaveOrUpdateDriverPackage()
    {
        if (RootFolder == null)
        {
            return Result.AsSuccess();
        }

        if (RootFolder.Children.Count == 0)
        {
            if (!FileGuid.HasValue)
            {
                return Result.AsSuccess();
            }

            return await DeletePackage();
        }

        if (FileGuid.HasValue)
        {
            await _fileService.DeleteFile(FileGuid.ToString());
        }
        else
        {
            _fileGuid = Guid.NewGuid();
        }

        // Set before saving because SaveFile receives it, and set again after a successful save.
        FileUpdateDate = DateTime.Now;

        // The archive is written to the system temp folder under the GUID name, outside the
        // directory being zipped.
        var zippedFile = Path.Combine(Path.GetTempPath(), FileGuid.ToString());
        var zipResult = await Task.Run(() =>
        {
            try
            {
                ZipFile.CreateFromDirectory(_tempPath, Path.Combine(Path.GetTempPath(), FileGuid.ToString()));
                return Result.AsSuccess();
            }
            catch (Exception e)
            {
                var errorMessage = string.Format(LocalizedStrings
                        .DriverDepotPackageViewModel_SaveOrUpdateDriverPackage_EsIstFolgenderFehlerBeimPackenDerDateienAufgetreten01,
                    Environment.NewLine, e.Message);
                DocuBoardLogging.DocuBoardBllLogger.Error(errorMessage, e);

                return Result.AsError(errorMessage);
            }
        });

        if (zipResult.IsError)
        {
            return zipResult;
        }

        // FileSize is taken from the archive length before SaveFile runs, whatever the save
        // result.
        var zipStream = File.OpenRead(zippedFile);
        FileSize = zipStream.Length;
        var saveResult = await _fileService.SaveFile(zipStream, FileGuid.ToString(), FileUpdateDate.Value);
        zipStream.Close();

        // The temporary archive is removed whether or not saving succeeded; a failed delete is
        // only logged and the save result is still returned.
        await Task.Run(() =>
        {
            try
            {
                File.Delete(zippedFile);
            }
            catch (Exception e)
            {
                var errorMessage = string.Format(
                    LocalizedStrings
                        .DriverDepotPackageViewModel_SaveOrUpdateDriverPackage_EsIstFolgenderFehlerBeimLöschenDerGepacktenDateiAufgetreten01,
                    Environment.NewLine, e.Message);
                DocuBoardLogging.DocuBoardBllLogger.Error(errorMessage, e);
            }
        });

        if (saveResult.IsSuccess)
        {
            FileUpdateDate = DateTime.Now;
        }

        return saveResult;
    }

    public Guid? FileGuid => _fileGuid;

    public long? FileSize
    {
        get => _fileSize;
        private set
        {
            _fileSize = value;
            OnPropertyChanged();
        }
    }

    public DateTime? FileUpdateDate { get; set; }

    /// <summary>
    /// Without a GUID an empty tree is started over _tempPath; with one, the stored archive is
    /// downloaded and extracted into _tempPath first.
    /// </summary>
    private async Task EditDriverPackage()
    {
        if (_driverDepotSetting == null)
        {
            _messageManager.ShowError(
                LocalizedStrings
                    .DriverDepotPackageViewModel_EditDriverPackage_BitteKonfigurierenSieDenTreiberSpeicherortInDenEinstellungen,
                LocalizedStrings.DriverDepotPackageViewModel_EditDriverPackage_FehlendeKonfiguration,
                MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        if (_fileService == null)
        {
            _fileService = new DriverDepotFileService();
            await _fileService.Initialize(_driverDepotSetting);
        }

        if (!_fileGuid.HasValue)
        {
            RootFolder = IoC.Get<FolderTreeItemViewModel>();
            await RootFolder.InitializeRoot(_tempPath);
            IsDriverPackageExtractInTempFolder = true;
            return;
        }

        var fileResponse = await _fileService.GetFile(_fileGuid.ToString(), FileUpdateDate.Value);

        if (fileResponse.IsError)
        {
            // A message containing "404 not found" in any case means the stored file is gone: the
            // package identity is cleared and an empty tree started, so the next save creates a
            // new package. Other errors leave the tree unextracted.
            if (fileResponse.Message.ToLower().Contains("404 not found"))
            {
                _messageManager.ShowError(string.Format(
                        LocalizedStrings
                            .DriverDepotPackageViewModel_EditDriverPackage_DieTreiberDateienKonntenNichtGefundenWerden0EsWirdEinNeuesPaketAngelegt00Fehler01,
                        Environment.NewLine, fileResponse.Message), "Fehler",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                _fileGuid = null;
                FileSize = null;
                FileUpdateDate = null;
                RootFolder = IoC.Get<FolderTreeItemViewModel>();
                await RootFolder.InitializeRoot(_tempPath);
                IsDriverPackageExtractInTempFolder = true;
                return;
            }
            else
            {
                 _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimLadenDesTreibersAufgetreten01,
                    Environment.NewLine, fileResponse.Message),
                "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }
        
        fileResponse.Data.Close();

        var localFullFileName = await DriverDepotLocalFileService.GetFullFileName(_fileGuid.ToString(),
            _driverDepotSetting);
        var unzipResult = await Task.Run(() =>
        {
            try
            {
                ZipFile.ExtractToDirectory(localFullFileName, _tempPath);
                return Result.AsSuccess();
            }
            catch (Exception e)
            {
                return Result.FromException(e);
            }
        });

        // An extraction error is shown, but the tree is still built over whatever _tempPath holds
        // and editing is marked possible.
        if (unzipResult.IsError)
        {
            _messageManager.ShowError(
                string.Format(LocalizedStrings
                    .DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimEntpackenDesTreibersAufgetreten01,
                    Environment.NewLine, unzipResult.Message),
                "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        RootFolder = IoC.Get<FolderTreeItemViewModel>();
        await RootFolder.InitializeRoot(_tempPath);
        IsDriverPackageExtractInTempFolder = true;
    }

    /// <summary>
    /// A fresh instance from IoC re-reads _tempPath, so bindings receive a new tree after copies.
    /// </summary>
    public async Task RefreshRootFolder()
    {
        RootFolder = IoC.Get<FolderTreeItemViewModel>();
        await RootFolder.InitializeRoot(_tempPath);
    }

    /// <summary>
    /// The folder delete runs on a worker thread and isn't awaited, so Dispose returns before it
    /// finishes and its exceptions aren't observed here.
    /// </summary>
    public void Dispose()
    {
        _fileService?.Dispose();
        Task.Run(() => { Directory.Delete(_tempPath, true); });
    }

    /// <summary>
    /// Directories go through CopyDirectory, files through CopyFile; failures are kept as path and
    /// message pairs and shown in one error after the tree is refreshed.
    /// </summary>
    public async Task CopyFiles(string[] files)
    {
        var errors = new List<PathPair>();

        foreach (var file in files)
        {
            try
            {
                var fileAttributes = await Task.Run(() => { return File.GetAttributes(file); });
                if (fileAttributes.HasFlag(FileAttributes.Directory))
                {
                    CopyDirectory(file);
                    continue;
                }

                CopyFile(file);
            }
            catch (Exception e)
            {
                errors.Add(new PathPair(file, e.Message));
            }
        }

        await RefreshRootFolder();

        if (errors.Count == 0)
        {
            return;
        }

        _messageManager.ShowError(LocalizedStrings.DriverDepotPackageViewModel_CopyFiles_FolgendeDateienKonntenNichtKopiertWerden + "\r\n" + string.Join("\r\n",
            errors.Select(x => x.First + "\r\n" + x.Second + "\r\n")), "Fehler", MessageBoxButton.OK,
            MessageBoxImage.Error);
    }

    private void CopyFile(string file)
    {
        // The name is the part after the last backslash; an existing file of that name at the root
        // is overwritten.
        File.Copy(file, Path.Combine(RootFolder.FullPath, file.Split('\\').Last()), true);
    }

    /// <summary>
    /// Recreates the source folder under the root with its last path segment as name, then maps
    /// each subdirectory and file by replacing the source prefix, e.g. C:\src\Drv\x64\a.inf becomes
    /// &lt;root&gt;\Drv\x64\a.inf, overwriting existing files.
    /// </summary>
    private void CopyDirectory(string directory)
    {
        var destinationFolder = Path.Combine(RootFolder.FullPath, directory.Split('\\').Last());
        Directory.CreateDirectory(destinationFolder);

        foreach (var directoryToCreate in Directory.GetDirectories(directory, "*", SearchOption.AllDirectories))
        {
            Directory.CreateDirectory(directoryToCreate.Replace(directory, destinationFolder));
        }

        foreach (var fileToCopy in Directory.GetFiles(directory, "*.*", SearchOption.AllDirectories))
        {
            File.Copy(fileToCopy, fileToCopy.Replace(directory, destinationFolder), true);
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
