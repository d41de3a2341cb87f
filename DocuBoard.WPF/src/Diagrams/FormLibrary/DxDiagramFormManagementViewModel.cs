/*
 * Manages the diagram shape library as a tree: top-level category folders in Categories, nested
 * folders below them, and shape items as leaves. Initialize loads forms from the diagram service
 * and files each one into the tree by its slash-separated category. Shapes created in the edit
 * window or imported from a picked folder join the same tree, flagged as just created. Folder
 * import walks the directory recursively, saves the collected forms in one service call and builds
 * tree items from the returned records. Deletion removes the selected shape through the service
 * first, then from its parent folder.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen.Diagrams;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Microsoft.WindowsAPICodePack.Dialogs;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Images;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System;
using DevExpress.Utils.Extensions;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Implementations.Manager;
using System.Linq;
using Zenvirix.MVVM.Util.Util.Extensions;
using Svg;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    public class DxDiagramFormManagementViewModel : BaseViewModel
    {
        #region Private Properties

        private readonly IMessageManager _messageManager;
        private readonly IDiagramService _diagramService;
        private readonly IWindowManager _windowManager;
        
        /// <summary>
        /// Root nodes of the tree; every top-level category folder, including the no-category
        /// folder, is held here.
        /// </summary>
        private BindableCollection<DxDiagramBaseTreeItemViewModel> _categories;
        /// <summary>
        /// Bound tree selection; DeleteShape and HasShapeSelected act only when it is a shape item,
        /// not a folder.
        /// </summary>
        private DxDiagramBaseTreeItemViewModel _selectedTreeItem;


        #endregion

        #region Constructor

        public DxDiagramFormManagementViewModel(
            IMessageManager messageManager, 
            IDiagramService diagramService,
            IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _diagramService = diagramService;
            _windowManager = windowManager;

            Categories = new BindableCollection<DxDiagramBaseTreeItemViewModel>();

            DisplayName = LocalizedStrings.DxDiagramFormManagementViewModel_DxDiagramFormManagementViewModel_Diagramm_Shapes_Management;
            InitCommands();
        }

        #endregion
        
        #region Commands

        public ICommand AddShapeCommand { get; private set; }
        public ICommand AddFolderCommand { get; private set; }
        public ICommand DeleteShapeCommand { get; private set; }
        
        #endregion

        #region Properties

        public BindableCollection<DxDiagramBaseTreeItemViewModel> Categories
        {
            get => _categories;
            set => Set(ref _categories, value);
        }

        public DxDiagramBaseTreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set => Set(ref _selectedTreeItem, value);
        }

        #endregion

        #region Methods


        private void InitCommands()
        {
            AddShapeCommand = new DelegateCommand(AddShape);
            AddFolderCommand = new AsyncCommand(AddFolder);
            // HasShapeSelected is the can-execute check, so delete is unavailable while a folder
            // or nothing is selected.
            DeleteShapeCommand = new AsyncCommand(DeleteShape, HasShapeSelected);
        }

        private void AddShape()
        {
            AddOrEditDxDiagramFormViewModel viewModel = IoC.Get<AddOrEditDxDiagramFormViewModel>();
            // The callback receives the created shape and files it as just created, so
            // AddDiagramForm may pass it to DiagramHelper.
            viewModel.InitCreate(shape =>
            {
                AddDiagramForm(new DxDiagramFormTreeItemViewModel(shape), true);
            });

            WindowSettings windowSettings = WindowSettings.WithSize(500, 350, 500, 350);
            // The window task is not awaited, so AddShape returns at once and the tree changes
            // only when the callback fires.
            _windowManager.ShowWindowAsync(viewModel, settings: windowSettings);
        }

        private async Task AddFolder()
        {
            // The loading scope covers the dialog, the scan and the save, and is disposed on every
            // return path through using.
            using (this.Loading(LocalizedStrings.DxDiagramFormManagementViewModel_AddFolder_Shapes_werden_hinzugefügt___))
            {
                CommonOpenFileDialog dialog = new CommonOpenFileDialog
                {
                    IsFolderPicker = true,
                };
                
                // Cancelling the picker leaves both the tree and the service untouched.
                if (dialog.ShowDialog() != CommonFileDialogResult.Ok)
                {
                    return;
                }

                List<DxDiagramForm> allShapes = new List<DxDiagramForm>();
                
                string path = dialog.FileName;
                // The picked folder's own name becomes the first category segment.
                AddShapesRecursive(new DirectoryInfo(path), string.Empty, allShapes);

                // When no svg file opened and drew successfully, the import stops here with an
                // error message.
                if (!allShapes.Any())
                {
                    _messageManager.ShowError(LocalizedStrings.DxDiagramFormManagementViewModel_AddFolder_Es_wurden_keine_geeigneten, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // All forms go to the service in one call; on error nothing is added to the tree.
                Result<List<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams.DxDiagramFormDTO>> result = await _diagramService.SaveOrUpdateDxDiagramForms(allShapes.Select(x => x.ToDto()).ToList());
                if (result.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.DxDiagramFormManagementViewModel_AddFolder_Beim_Speichern_der_Shapes + Environment.NewLine + result.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                
                // Tree items are built from the records the service returned, not from the local
                // forms, and are flagged as just created.
                result.Data.ForEach(form =>
                {
                    AddDiagramForm(new DxDiagramFormTreeItemViewModel(new DxDiagramForm(form)), true);
                });
            }
        }
        
        private void AddShapesRecursive(DirectoryInfo folder, string parentCategory, List<DxDiagramForm> allShapes)
        {
            // Picking folder Shapes with subfolder Net gives category Shapes for its files and
            // Shapes/Net for files in Net; the empty-parent check avoids a leading slash.
            string category = parentCategory + (parentCategory == string.Empty ? String.Empty : "/") + folder.Name;
            var files = folder.GetFiles();
            
            foreach (FileInfo file in files)
            {
                DxDiagramForm dxForm = new DxDiagramForm();
                // Strips the extension: router.svg has Name length 10 and Extension .svg length 4,
                // leaving router.
                dxForm.Name = file.Name.Substring(0, file.Name.Length - file.Extension.Length);
                dxForm.Category = category;
                // Extension matching drops the dot and ignores letter case, so .PNG and .png match
                // alike.
                if (new List<string>{ "jpg", "png" }.Contains(file.Extension.Trim('.').ToLower()))
                {
                    dxForm.FormImage = new BitmapImage(new Uri(file.FullName));
                    dxForm.FormPreview = BitmapImageHelper.ImageToThumbnail(dxForm.FormImage, 64, 64);
                }

                if (file.Extension.Trim('.').ToLower() == "svg")
                {
                    // Any read, parse or draw failure skips the file through continue, so it never
                    // reaches allShapes.
                    try
                    {
                        // The raw svg text is stored as the form itself; the file is then parsed
                        // separately to draw the preview.
                        dxForm.Form = File.ReadAllText(file.FullName);
                        SvgDocument doc = SvgDocument.Open(file.FullName);
                        // The svg preview is drawn from the vector source at 64x64.
                        Bitmap bitmap = doc.Draw(64, 64);
                        BitmapImage image = BitmapImageHelper.BitmapToBitmapImage(bitmap);
                        dxForm.FormPreview = image;
                    }
                    catch (Exception) { continue; }
                    
                    allShapes.Add(dxForm);
                }
            }
            
            // Subfolders are scanned after the folder's own files, each with the current category
            // as its parent, making the walk depth first.
            foreach (DirectoryInfo subFolder in folder.GetDirectories())
            {
                AddShapesRecursive(subFolder, category, allShapes);
            }
        }
        

        private async Task DeleteShape()
        {
            // Folders and an empty selection are ignored, matching HasShapeSelected.
            if (!(SelectedTreeItem is DxDiagramFormTreeItemViewModel shape))
            {
                return;
            }

            // Only an explicit Yes answer proceeds to deletion.
            var result = _messageManager.Show(LocalizedStrings.DxDiagramFormManagementViewModel_DeleteShape_Wollen_Sie_die_ausgewählte, LocalizedStrings.DeleteShape, MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            
            // The single I3D is wrapped in a list because the service takes a list of ids.
            Result deleteResult = await _diagramService.DeleteDxDiagramForms(shape.Form.I3D.ObjectToList());
            if (deleteResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.DxDiagramFormManagementViewModel_DeleteShape_Beim_Löschen + Environment.NewLine + deleteResult.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            
            // The item leaves its parent only after the service reports success; a folder left
            // empty stays in the tree.
            shape.Parent.Children.Remove(shape);
        }

        private bool HasShapeSelected()
        {
            return SelectedTreeItem is DxDiagramFormTreeItemViewModel;
        }

        public async Task Initialize()
        {
            // Initialize and LoadDiagramForms each open their own loading scope, one nested inside
            // the other.
            using (this.Loading(LocalizedStrings.DxDiagramFormManagementViewModel_Initialize_Lade_shapes___))
            {
                await LoadDiagramForms();
            }
        }
        
        private async Task LoadDiagramForms()
        {
            using (this.Loading(LocalizedStrings.DxDiagramFormManagementViewModel_LoadDiagramForms_Lade_Diagramm_Shapes___))
            {
                // Passes a freshly built filter with no properties set.
                Result<List<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams.DxDiagramFormDTO>> result = await _diagramService.GetDxDiagramForms(new TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Diagrams.DxDiagramFormFilter());
                if (result.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.DxDiagramFormManagementViewModel_LoadDiagramForms_Beim_Laden + Environment.NewLine + result.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                result.Data.ForEach(form =>
                {
                    // Loaded forms are filed as not just created, so DiagramHelper is not called
                    // for them.
                    AddDiagramForm(new DxDiagramFormTreeItemViewModel(new DxDiagramForm(form)), false);
                });
                
            }
        }

        private void AddDiagramForm(DxDiagramFormTreeItemViewModel treeItem, bool wasJustCreated)
        {
            // Only forms created in this session that have no FormImage go to DiagramHelper; forms
            // loaded from the service skip this.
            if (wasJustCreated && treeItem.Form.FormImage == null)
            {
                DiagramHelper.AddFormForDxDiagramShapes(treeItem.Form.ToDto());
            }
            
            // Blank or whitespace categories collect in one localized top-level folder, created on
            // first need and found again by its name.
            if (string.IsNullOrWhiteSpace(treeItem.Form.Category))
            {
                string noCategoryTreeItemName = LocalizedStrings.DxDiagramFormManagementViewModel_AddDiagramForm____Ohne_Kategorie___;
                DxDiagramBaseTreeItemViewModel newCategory = Categories.FirstOrDefault(x => x.Name == noCategoryTreeItemName);
                if (newCategory == null)
                {
                    // The folder's removal callback takes it out of Categories, the collection it
                    // was added to.
                    newCategory = new DxDiagramFolderTreeItemViewModel(noCategoryTreeItemName, category =>
                    {
                        Categories.Remove(category);
                    }, this);
                    Categories.Add(newCategory);
                }
                newCategory.Children.Add(treeItem);
                return;
            }
            
            // For Shapes/Net the loop finds or creates top-level folder Shapes, then folder Net
            // inside it, and the form lands in Net; a non-blank string splits into at least one
            // segment, so the do-while runs at least once and parent is set.
            string[] categories = treeItem.Form.Category.Split('/').ToArray();
            DxDiagramBaseTreeItemViewModel parent = null;
            int j = 0;
            do
            {
                string categoryName = categories[j++];
                if (parent == null)
                {
                    // At top level the match is by name alone; deeper levels also require a folder
                    // item, so a shape with the same name is not reused as a folder.
                    DxDiagramBaseTreeItemViewModel child = Categories.FirstOrDefault(x => x.Name == categoryName);
                    if (child == null)
                    {
                        child = new DxDiagramFolderTreeItemViewModel(categoryName, t =>
                        {
                            Categories.Remove(t);
                        }, this);
                        Categories.Add(child);
                    }

                    parent = child;
                }
                else
                {
                    DxDiagramBaseTreeItemViewModel child = parent.Children.FirstOrDefault(x => x.Name == categoryName && x is DxDiagramFolderTreeItemViewModel);
                    if (child == null)
                    {
                        // parent is reassigned on each pass, so the lambda captures this copy;
                        // capturing parent itself would remove from whatever node it points to
                        // when the callback runs.
                        DxDiagramBaseTreeItemViewModel currentParent = parent;
                        child = new DxDiagramFolderTreeItemViewModel(categoryName, t =>
                        {
                            currentParent.Children.Remove(t);
                        }, this);
                        parent.Children.Add(child);
                    }

                    parent = child;
                }
                
            } while (categories.Length > j);
            
            parent.Children.Add(treeItem);
        }
        #endregion
    }
}
