using Bradefen.Common;
using Bradefen.Controls.Checklist.ChecklistViews.Categories;
using Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels;
using Bradefen.Controls.Checklist.BradefenChecklist.ViewModels;
using Bradefen.Controls.Checklist.Interfaces;
using Bradefen.Controls.Loading;
using TaldaLia.Bradefen.WebServices.Entities.Accounts.ExtendedFilters;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Controls.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Core.Helpers;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistConfiguration
{
    /// <summary>
    /// Das ViewModel der ChecklistConfigurationView in dem alle Informationen über die Daten einer einzelnen Checkliste enthalten sind.
    /// </summary>
    public class ChecklistConfigurationViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Instanz der IChecklistConnector Klasse welche alle Möglichkeiten zu Serveranbindung enthält
        /// </summary>
        public readonly IChecklistConnector _connector;

        /// <summary>
        /// Übergabeparameter vom typ IChecklistConnectorDialogs welcher die Möglichkeiten öffnet die ChecklistViews über diese View zu öffnen.
        /// </summary>
        public readonly IChecklistConnectorDialogs _checklistConnectorDialogs;

        /// <summary>
        /// Übergabeparameter vom typ IMessageBoxDialog welcher die Möglichkeiten öffnet Meldungen auszugeben
        /// </summary>
        public readonly IMessageBoxDialog _messageBoxDialog;

        /// <summary>
        /// Alle Checklisten bzw. Kategoriene der Checklisten
        /// </summary>
        public BradefenObservableCollection<ChecklistBaseTreeItem> ChecklistItems
        {
            get => _checklistItems;
            set => SetProperty(ref _checklistItems, value, nameof(ChecklistItems));
        }
        private BradefenObservableCollection<ChecklistBaseTreeItem> _checklistItems;

        /// <summary>
        /// Liste aller Kategorien
        /// </summary>
        public BradefenObservableCollection<ChecklistBaseTreeItem> Categorys
        {
            get => _categorys;
            set => SetProperty(ref _categorys, value, nameof(Categorys));
        }
        private BradefenObservableCollection<ChecklistBaseTreeItem> _categorys;

        /// <summary>
        /// Wird die Ausgewählte Checkliste bzw Kategorie in der TreeView
        /// </summary>
        public ChecklistBaseTreeItem SelectedChecklistItem
        {
            get => _selectedChecklistItem;
            set
            {
                if (SetProperty(ref _selectedChecklistItem, value, nameof(SelectedChecklistItem)))
                {
                    // Only checklists that are not yet initialized are loaded, so reselecting a
                    // loaded checklist keeps its unsaved edits.
                    if (SelectedChecklistItem is ChecklistTreeItem item && item.IsInitialized == false)
                    {
                        // Fire and forget: the setter cannot await, so the load runs in the
                        // background and its errors surface only as a message box inside
                        // InitializeChecklist.
                        _ = InitializeChecklist(item);
                    }
                }
            }
        }
        private ChecklistBaseTreeItem _selectedChecklistItem = null;

        /// <summary>
        /// Alle Filter die für den erweiterten Suche ausgewählt werden können
        /// </summary>
        public BradefenObservableCollection<AccountCustomFilterDTO> ExtendedSearchFilters
        {
            get => _extendedSearchFilters;
            set => SetProperty(ref _extendedSearchFilters, value, nameof(ExtendedSearchFilters));
        }
        private BradefenObservableCollection<AccountCustomFilterDTO> _extendedSearchFilters;

        /// <summary>
        /// Alle Mitarbeiter die ausgewählt werden können.
        /// </summary>
        public BradefenObservableCollection<EmployeePreviewDTO> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value, nameof(Employees));
        }
        private BradefenObservableCollection<EmployeePreviewDTO> _employees;

        /// <summary>
        /// Überprüft ob der User in der Appliaktion Recht besitzt eine Checkliste anzulegen
        /// </summary>
        private bool _hasRightNewChecklist = false;

        /// <summary>
        /// Überprüf ob der User in der Appliaktion Recht besitzt eine Checkliste zu editieren
        /// </summary>
        private bool _hasRightEditChecklist = false;

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="ChecklistConfigurationViewModel"/> Klasse.
        /// </summary>
        /// <param name="connector">Eine Instanz des Checkliste Connectors.</param>
        /// <param name="checklistConnectorDialogs">Der Checkliste Connector Dialog.</param>
        /// <param name="messageBoxDialog">Das MessageBox-Dialog.</param>
        public ChecklistConfigurationViewModel(IChecklistConnector connector, IChecklistConnectorDialogs checklistConnectorDialogs, IMessageBoxDialog messageBoxDialog)
        {
            _connector = connector;
            _checklistConnectorDialogs = checklistConnectorDialogs;
            _messageBoxDialog = messageBoxDialog;
            AddNewChecklistCommand = new DelegateCommand(AddNewChecklist, CanAddNewChecklist);
            SaveCommand = new AsyncCommand(Save, CanSave);
            SaveAllCommand = new AsyncCommand(SaveAll, CanSaveAll);
            DeleteChecklistCommand = new AsyncCommand(DeleteChecklist, CanDeleteChecklist);
            AddCategoryCommand = new AsyncCommand(AddCategory);
            AddSubCategoryCommand = new AsyncCommand(AddSubCategory, CanAddSubCategory);
            DeleteCategoryCommand = new AsyncCommand(DeleteCategory, CanDeleteCategory);
            DuplicateCommand = new AsyncCommand(Duplicate, CanDuplicate);
            // All four collections exist before Initialize runs, so Initialize can Clear and
            // AddRange without null checks and bindings never see a null source.
            ChecklistItems = new BradefenObservableCollection<ChecklistBaseTreeItem>();
            ExtendedSearchFilters = new BradefenObservableCollection<AccountCustomFilterDTO>();
            Employees = new BradefenObservableCollection<EmployeePreviewDTO>();
            Categorys = new BradefenObservableCollection<ChecklistBaseTreeItem>();
        }

        #region Include Data

        #region Initialize

        /// <summary>
        /// Initialisiert die Ansicht für die Checklisten.
        /// </summary>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        public async Task Initialize(int? checklistI3D = null)
        {
            using (this.Loading("Lade Checklisten Daten"))
            {
                #region Load Rights

                // A failed rights call aborts the whole load, so the tree stays empty; no
                // category, checklist or employee data is fetched without known rights.
                Response<AppRightPreviewDTO> rightsResponse = await _connector.GetRightsFromCurrentUserAsync();

                if (rightsResponse.Status != StatusCode.OK)
                {
                    _messageBoxDialog.ShowMessageBox("Achtung", rightsResponse.Message, MessageBoxButton.OK);
                    return;
                }

                // Rights are read once per Initialize; the flags stay false if the rights call
                // fails, because the method returns before the data loads.
                _hasRightNewChecklist = rightsResponse.Result.Any(f => f.I3D == 20800001);
                _hasRightEditChecklist = rightsResponse.Result.Any(f => f.I3D == 20800002);

                #endregion

                Response <RBChecklistVirtualObjectCategoryDTO> categories = await _connector.GetChecklistVirtualObjectCategories(new RBChecklistVirtualObjectCategoryFilter
                {
                    CategoryKind = CategoryKind.Category,
                    Status = StatusType.Active
                });

                Response<AccountCustomFilterDTO> extendedSearchFilters = await _connector.GetCustomAccountExtendedSearchFilters(new AccountExtendedSearchFilter());
                Response<EmployeePreviewDTO> employees = await _connector.GetAllActiveEmployeesAsync();

                Response<BradefenChecklistDTO> checklists = await _connector.GetChecklistsByFilter(new BradefenChecklistFilter
                {
                    IsActive = true,
                    IsTemplate = true,
                    WithoutChecks = true,
                    WithoutLogs = true
                });

                // Each failed load only shows a message and does not stop the build, so the tree
                // is still built from whatever calls succeeded; a failed list yields an empty
                // Result and is treated like an empty one below.
                if (categories.Status != StatusCode.OK)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Kategorien laden", "Folgender Fehler ist beim Laden der Kategorien aufgetreten:\n" + categories.Message, MessageBoxButton.OK);
                }

                if (extendedSearchFilters.Status != StatusCode.OK)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim erweiterten Suchen laden", "Folgender Fehler ist beim Laden der erweiterten Suchen aufgetreten:\n" + extendedSearchFilters.Message, MessageBoxButton.OK);
                }

                if (employees.Status != StatusCode.OK)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Bearbeiter laden", "Folgender Fehler ist beim Laden der Bearbeiter aufgetreten:\n" + employees.Message, MessageBoxButton.OK);
                }

                if (checklists.Status != StatusCode.OK)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten laden", "Folgender Fehler ist beim Laden der Checklisten aufgetreten:\n" + checklists.Message, MessageBoxButton.OK);
                }

                ExtendedSearchFilters.Clear();
                // The null-conditional passes null to AddRange when the filter call returned no
                // Result.
                ExtendedSearchFilters.AddRange(extendedSearchFilters.Result?.ToList());
                Employees.Clear();
                Employees.AddRange(employees.Result?.OrderBy(x => x.DisplayText).ToList());

                // Every category is wrapped exactly once here; Categorys and the tree share these
                // same instances, so a rename in the tree shows in Categorys too.
                var categorieList = categories.Result?.Select(x => new ChecklistCategoryTreeItem(x)).ToList() ?? new List<ChecklistCategoryTreeItem>();

                ChecklistItems.Clear();

                Categorys.Clear();
                Categorys.AddRange(categorieList.OrderBy(x => x.Name));

                var checklistDTOs = checklists.Result?.ToList() ?? new List<BradefenChecklistDTO>();
                // Only categories without a parent become roots; a category whose ParentI3D points
                // to a category not in the list is never placed in the tree.
                ChecklistItems.AddRange(categorieList.Where(x => x.Category.ParentI3D == null).OrderBy(f => f.Name));
                // This loop walks roots only; CreateCategoryTree recurses to fill deeper levels.
                foreach (ChecklistCategoryTreeItem category in ChecklistItems)
                {
                    CreateCategoryTree(category, categorieList, checklistDTOs);
                }

                // With an I3D the selection is searched in the finished tree, so it must run after
                // CreateCategoryTree; an unknown I3D leaves nothing selected.
                if (checklistI3D.HasValue)
                {
                    SetSelectedChecklistItem(checklistI3D.Value);
                }
                else
                {
                    // Assigning the selection goes through the setter, which starts loading the
                    // full checklist when a checklist is selected.
                    SelectedChecklistItem = ChecklistItems.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Initialisiert die Ansicht für eine bestimmte Checkliste.
        /// Baut die Gesamte Checkliste auf.
        /// </summary>
        /// <param name="checklist">Die checkliste.</param>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        public async Task InitializeChecklist(ChecklistTreeItem checklist)
        {
            using (this.Loading("Lade Checkliste"))
            {
                // An I3D above zero means the checklist exists on the server and its full content
                // is fetched; new, unsaved checklists have I3D 0 and are initialized from the
                // local DTO.
                if( checklist.Checklist.I3D > 0)
                {
                    Response<BradefenChecklistDTO> response = await _connector.GetChecklistByI3D(checklist.Checklist.I3D);

                    // A missing first result counts as failure too, so First below never throws;
                    // on failure the item stays uninitialized and is tried again on the next
                    // selection.
                    if (response.Status != StatusCode.OK || response.Result.FirstOrDefault() == null)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checkliste laden", "Folgender Fehler ist beim Laden der Checkliste aufgetreten:\n" + response.Message, MessageBoxButton.OK);
                        return;
                    }

                    // The original parent is passed so the loaded checklist stays under the
                    // category it was created in.
                    checklist.Initialize(response.Result.First(), checklist.GetOrginalParent());

                } else
                {
                    checklist.Initialize(checklist.Checklist, checklist.GetOrginalParent());
                }
            }
        }

        /// <summary>
        /// Erstellt den Baum aus einer übergebenen Liste von Kategorien die von einem Elternteil auf die jeweiligen Kindelemente Verweisen.
        /// </summary>
        /// <param name="category">Elternelement</param>
        /// <param name="categorys">Liste der Elternelemente</param>
        /// <param name="checklists">Enthält alle Checklisten die zur Zeit verfügbar sind.</param>
        public void CreateCategoryTree(ChecklistCategoryTreeItem category, List<ChecklistCategoryTreeItem> categorys, List<BradefenChecklistDTO> checklists)
        {
            // Subcategories are added before checklists, so within one category all subcategories
            // come first, each group sorted by name.
            category.Children.AddRange(categorys.Where(x => x.Category.ParentI3D == category.Category.I3D).OrderBy(f => f.Name));

            foreach (ChecklistCategoryTreeItem child in category.Children)
            {
                CreateCategoryTree(child, categorys, checklists);
            }

            // Checklists without a category match no node and do not appear in the tree.
            category.Children.AddRange(checklists.Where(x => x.Category?.I3D == category.Category.I3D).Select(f => new ChecklistTreeItem(f, category, this)).OrderBy(x => x.Name));
        }

        #endregion

        #region DeleteChecklist

        /// <summary>
        /// Kann ausgeführt werden wenn eine Checkliste ausgewählt ist.
        /// </summary>
        /// <returns>Bool Wert wenn das Kommando ausgeführt werden kann</returns>
        private bool CanDeleteChecklist()
        {
            return SelectedChecklistItem is ChecklistTreeItem;
        }

        /// <summary>
        /// Löscht die aktuell ausgewählte Checkliste.
        /// Diese wird Deaktiviert falls es eine Originalvorlage ist Falls es kein-Original ist wird diese gelöscht.
        /// </summary>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        private async Task DeleteChecklist()
        {
            if (_messageBoxDialog.ShowMessageBox("Checkliste entfernen", "Wollen Sie wirklich die Checkliste entfernen?", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
            switch (SelectedChecklistItem)
            {
                case ChecklistTreeItem checklistTreeItem:
                    // Only a saved checklist (I3D above zero) is deleted on the server; an unsaved
                    // one is just removed from the tree.
                    if (checklistTreeItem.Checklist.I3D > 0)
                    {
                        Response<bool> resonse = await _connector.DeleteBradefenChecklist(checklistTreeItem.GetChecklist());

                        // A server answer of false is treated as failure, and the item then stays
                        // in the tree.
                        if (resonse.Status != StatusCode.OK || resonse.Result.FirstOrDefault() == false)
                        {
                            _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten löschen", "Ein Fehler ist beim Löschen der Checkliste " + checklistTreeItem.Name + " aufgetreten:\n" + resonse.Message, MessageBoxButton.OK);
                            return;
                        }
                    }

                    // The item is removed before the selection is cleared because
                    // SelectedChecklistItem is the reference used for the removal.
                    checklistTreeItem.Parent?.Children?.Remove(SelectedChecklistItem);
                    SelectedChecklistItem = null;
                    break;
            }
        }

        #endregion

        #region DuplicateChecklist

        /// <summary>
        /// Überprüft ob eine Checkliste aus der Treeview ausgewählt ist.
        /// </summary>
        /// <returns>Boolischer Wert wenn das Kommando ausgeführt werden kann</returns>
        private bool CanDuplicate()
        {
            return SelectedChecklistItem is ChecklistTreeItem;
        }

        /// <summary>
        /// Kopiert eine bzw. die ausgewählte Checkliste und fügt sie in die Treeview an die selbe Position wie das Original wieder ein.
        /// </summary>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        private async Task Duplicate()
        {
            if (!(SelectedChecklistItem is ChecklistTreeItem checklist)) return;

            // Unsaved changes are saved first so the server duplicates the current state and a new
            // checklist gets an I3D to duplicate.
            if (checklist.NeedSaved)
            {
                if ((checklist.Checklist.I3D == 0 && _hasRightNewChecklist == false) || (checklist.Checklist.I3D != 0 && _hasRightEditChecklist == false))
                {
                    _ = _messageBoxDialog.ShowMessageBox("Achtung", "Sie besitzen nicht das Recht, die Änderungen dieser Checklistenvorlage zu speichern.", MessageBoxButton.OK);
                    return;
                }
                Response<BradefenChecklistDTO> response = await _connector.SaveOrUpdateBradefenChecklist(checklist.GetChecklist());

                if (response.Status != StatusCode.OK || response.Result?.FirstOrDefault() == null)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten speichern", "Ein Fehler ist beim Speichern der Original Checkliste " + checklist.Name + " aufgetreten:\n" + response.Message, MessageBoxButton.OK);
                    return;
                }
                // Initialize refreshes the item from the saved DTO, including the new I3D used by
                // the duplicate call.
                checklist.Initialize(response.Result?.FirstOrDefault(), checklist.Parent);
            }

            using (this.Loading("Checkliste wird Dupliziert"))
            {
                Response<BradefenChecklistDTO> duplicateResponse = await _connector.DuplicateChecklist(checklist.Checklist.I3D);

                if (duplicateResponse.Status != StatusCode.OK || duplicateResponse.Result?.FirstOrDefault() == null)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten duplizieren", "Ein Fehler ist beim Duplizieren der Orginal Checkliste " + checklist.Name + " aufgetreten:\n" + duplicateResponse.Message, MessageBoxButton.OK);
                    return;
                }

                ChecklistTreeItem item = new ChecklistTreeItem(duplicateResponse.Result?.FirstOrDefault(), checklist.Parent, this);
                // The copy is appended at the end of the parent's children, not sorted by name.
                checklist.Parent.Children.Add(item);
                SelectedChecklistItem = item;
            }
        }

        #endregion

        #region AddNewChecklist

        /// <summary>
        /// Kann genutzt werden wenn eine Kategorie ausgewählt wurde oder eine Checkliste die einer Kategorie zugeordnet wurde.
        /// </summary>
        /// <returns>Boolischer Wert wenn der Befehl ausgeführt werden kann.</returns>
        private bool CanAddNewChecklist()
        {

            // A checklist with no parent cannot host a sibling, since AddNewChecklist adds to the
            // parent's children.
            return (SelectedChecklistItem is ChecklistCategoryTreeItem) || (SelectedChecklistItem is ChecklistTreeItem checklistTreeItem && checklistTreeItem.Parent != null);
        }

        /// <summary>
        /// Erstellt eine neue Checkliste.
        /// Die Erstellte Checkliste wird in die Treeview unter der Ausgewählten Kategorie eingefügt und zeitgleich ausgewählt.
        /// Standardmäßig wird ein "neue Checkliste" Checkelistenwert angelegt.
        /// </summary>
        private void AddNewChecklist()
        {
            // The right is checked on execute, not in CanAddNewChecklist, so the button stays
            // enabled and the user is told why nothing happens.
            if (_hasRightNewChecklist == false)
            {
                _ = _messageBoxDialog.ShowMessageBox("Achtung", "Sie besitzen nicht das Recht, eine neue Checklistenvorlage anzulegen.", MessageBoxButton.OK);
                return;
            }

            // The new checklist has I3D 0 until saved, which marks it as new for Save, Delete and
            // the rights checks.
            BradefenChecklistDTO checklist = new BradefenChecklistDTO
            {
                Caption = "neue Checkliste",
                IsTemplate = true,
                IsActive = true,
            };

            switch (SelectedChecklistItem)
            {
                case ChecklistCategoryTreeItem categoryTreeItem:
                    ChecklistTreeItem item = new ChecklistTreeItem(checklist, categoryTreeItem, this);
                    categoryTreeItem.Children.Add(item);
                    SelectedChecklistItem = item;
                    break;
                case ChecklistTreeItem checklistTreeItem:
                    ChecklistTreeItem next = new ChecklistTreeItem(checklist, checklistTreeItem.Parent, this);
                    checklistTreeItem.Parent.Children.Add(next);
                    SelectedChecklistItem = next;
                    break;
            }
        }

        #endregion

        #region Save Checklist

        /// <summary>
        /// Kann die Ausführung der Methode Save ausführen.
        /// </summary>
        /// <returns>Boolischer Wert für die möglichkeit die Funktion auszuführen.</returns>
        private bool CanSave()
        {
            return (SelectedChecklistItem is ChecklistCategoryTreeItem category && category.NeedSaved) || (SelectedChecklistItem is ChecklistTreeItem checklist && checklist.NeedSaved);
        }

        /// <summary>
        /// Speichert die in der TreeView INDIVIDUELL ausgewählte Kategorie bzw. Checkliste ab.
        /// </summary>
        /// <returns>Gibt eine asynchrone Aufgabe ab</returns>
        private async Task Save()
        {
            // A category and a checklist can't both be selected, so at most one of the two blocks
            // runs.
            if (SelectedChecklistItem is ChecklistCategoryTreeItem category && category.NeedSaved)
            {
                using (this.Loading("Kategorie wird gespeichert"))
                {
                    Response<RBChecklistVirtualObjectCategoryDTO> response = await _connector.SaveOrUpdateVirtualObjectCategory(category.GetCategory());

                    if (response.Status != StatusCode.OK || response.Result?.FirstOrDefault() == null)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Fehler beim Kategorie speichern", "Folgender Fehler ist beim Speichern der Kategorie " + category.Name + " aufgetreten:\n" + response.Message, MessageBoxButton.OK);
                        return;
                    }
                    category.Initialize(response.Result?.FirstOrDefault());
                }
            }

            if (SelectedChecklistItem is ChecklistTreeItem checklist && checklist.NeedSaved)
            {
                // I3D 0 means a new checklist, so it needs the create right; an existing one needs
                // the edit right.
                if(checklist.Checklist.I3D == 0)
                {
                    if (_hasRightNewChecklist == false)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Achtung", "Sie besitzen nicht das Recht, eine neue Checklistenvorlage zu speichern.", MessageBoxButton.OK);
                        return;
                    }
                } else
                {
                    if (_hasRightEditChecklist == false)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Achtung", "Sie besitzen nicht das Recht, eine Checklistenvorlage zu verändern.", MessageBoxButton.OK);
                        return;
                    }
                }

                using (this.Loading("Checkliste wird gespeichert"))
                {
                    // The selected check is remembered by its OrderNumber because Initialize
                    // rebuilds the items and the old item object no longer exists afterwards.
                    string selectedCheck = checklist.SelectedChecklistItem?.OrderNumber;
                    Response<BradefenChecklistDTO> response = await _connector.SaveOrUpdateBradefenChecklist(checklist.GetChecklist());

                    if (response.Status != StatusCode.OK || response.Result?.FirstOrDefault() == null)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten speichern", "Ein Fehler ist beim Speichern der Checkliste " + checklist.Name + " aufgetreten:\n" + response.Message, MessageBoxButton.OK);
                        return;
                    }

                    checklist.Initialize(response.Result?.FirstOrDefault(), checklist.Parent);

                    // If no check had a selection, selectedCheck is null and the match compares
                    // against null, leaving nothing selected.
                    checklist.SelectedChecklistItem = checklist.ChecklistItems.Flatten(x => x.Children)
                        .FirstOrDefault(x => x.OrderNumber.Equals(selectedCheck));
                }
            }
        }

        #endregion

        #region Save All

        /// <summary>
        /// Kann die Ausführung der Methode Save All ausführen.
        /// </summary>
        /// <returns>Boolischer Wert für die möglichkeit die Methode aufzurufen.</returns>
        public bool CanSaveAll()
        {
            return ChecklistItems.Flatten(x => x.Children).Any(x => x.NeedSaved);
        }

        /// <summary>
        /// Speichert alle Kategorien und Checklisten ab überprüft vorher wo genau eine Änderung vorhanden ist
        /// </summary>
        private async Task SaveAll()
        {
            using (this.Loading("Kategorien und Checklisten werden gespeichert"))
            {
                // Flatten collects every changed node at any depth, categories and checklists
                // alike.
                List<ChecklistBaseTreeItem> all = ChecklistItems.Flatten(x => x.Children).Where(x => x.NeedSaved).ToList();
                List<ChecklistCategoryTreeItem> saveCategories = all.Where(x => x is ChecklistCategoryTreeItem).Select(x => x as ChecklistCategoryTreeItem).ToList();
                List<ChecklistTreeItem> saveChecklists = all.Where(x => x is ChecklistTreeItem).Select(x => x as ChecklistTreeItem).ToList();

                // Categories are saved before checklists so a checklist's category exists on the
                // server when the checklist is saved.
                await SaveCategories(saveCategories);
                await SaveChecklists(saveChecklists);
                // The whole tree is reloaded afterwards, so the new server state, including new
                // I3Ds, replaces local items.
                await Initialize();
            }
        }

        /// <summary>
        /// Speichert die Checklisten aus der Liste ab.
        /// </summary>
        /// <param name="savelist">Liste der Checklisten die gespeichert werden</param>
        private async Task SaveChecklists(List<ChecklistTreeItem> savelist)
        {
            if (savelist.Any())
            {
                // With no create right, new checklists (I3D 0) are dropped from the save, while
                // existing ones stay.
                if (savelist.Any(x => x.Checklist.I3D == 0) && _hasRightNewChecklist == false)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Achtung", "Sie besitzen nicht das Recht, neue Checklistenvorlagen zu speichern. Diese werden Ignoriert.", MessageBoxButton.OK);
                    savelist = savelist.Where(x => x.Checklist.I3D != 0).ToList();
                }

                // With no edit right, only new checklists are kept; if both rights are missing the
                // list ends up empty and nothing is sent.
                if (_hasRightEditChecklist == false)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Achtung", "Sie besitzen nicht das Recht, Checklistenvorlagen zu verändern. Diese werden Ignoriert.", MessageBoxButton.OK);
                    savelist = savelist.Where(x => x.Checklist.I3D == 0).ToList();
                }

                if (savelist.Any())
                {
                    Response resonse = await _connector.SaveOrUpdateBradefenChecklists(savelist.Select(x => x.GetChecklist()).ToList());

                    if (resonse != null && resonse.Status != StatusCode.OK)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten speichern", "Folgender Fehler ist beim Speichern der Checklisten aufgetreten:\n" + resonse.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Speichert die Kategorien ab die in der Liste Übergeben wurden.
        /// </summary>
        /// <param name="savelist">Liste der Kategorien die gespeichert werde sollen</param>
        private async Task SaveCategories(List<ChecklistCategoryTreeItem> savelist)
        {
            if (savelist.Any() == false) return;
            foreach (var category in savelist)
            {
                Response<RBChecklistVirtualObjectCategoryDTO> response = await _connector.SaveOrUpdateVirtualObjectCategory(category.GetCategory());

                if (response.Status != StatusCode.OK)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Speichern der Kategorie", "Folgender Fehler ist beim Speichern der Kategorie " + category.Name + " aufgetreten:\n" + response.Message);
                }
                else
                {
                    // Only successful saves clear NeedSaved; failed categories keep it, and the
                    // loop continues with the rest.
                    category.NeedSaved = false;
                }
            }
        }

        #endregion

        #region Add Category

        /// <summary>
        /// Öffnet den CreateCategoryView und erstellt eine neue Kategorie mit der Eingabe
        /// </summary>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        private async Task AddCategory()
        {
            CreateCategoryViewModel createCategoryViewModel = new CreateCategoryViewModel();
            createCategoryViewModel.Initialize();
            if (_checklistConnectorDialogs.OpenCategoryCreateView(createCategoryViewModel) == false) return;
            Response<RBChecklistVirtualObjectCategoryDTO> response = await _connector.SaveOrUpdateVirtualObjectCategory(createCategoryViewModel.Category);

            if (response.Status != StatusCode.OK)
            {
                _ = _messageBoxDialog.ShowMessageBox("Fehler beim Speichern der Kategorie", "Folgender Fehler ist beim Speichern der Kategorie aufgetreten:\n" + response.Message);
                return;
            }

            // A new top-level category is appended to the tree root unsorted, while Categorys
            // keeps name order.
            ChecklistCategoryTreeItem item = new ChecklistCategoryTreeItem(response.Result?.FirstOrDefault());
            Categorys.AddSorted(item, x => x.Name);
            ChecklistItems.Add(item);
            SelectedChecklistItem = item;
        }

        #endregion

        #region Add SubCategory

        /// <summary>
        ///  Überprüft ob ein Element vom Typ ChecklistCategoryTreeItem ausgewählt wurde
        /// </summary>
        /// <returns>Bool Wert wenn der Befehl ausgeführt werden kann.</returns>
        private bool CanAddSubCategory()
        {
            return SelectedChecklistItem is ChecklistCategoryTreeItem;
        }

        /// <summary>
        /// Öffnet den CreateCategoryView und erstellt eine neue SubKategorie mit der Eingabe
        /// </summary>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        private async Task AddSubCategory()
        {
            CreateCategoryViewModel createCategoryViewModel = new CreateCategoryViewModel();
            createCategoryViewModel.Initialize();

            if (_checklistConnectorDialogs.OpenCategoryCreateView(createCategoryViewModel) == false) return;

            // The parent is set only after the dialog confirms, taking the I3D of the category
            // selected at that time.
            createCategoryViewModel.Category.ParentI3D = (SelectedChecklistItem as ChecklistCategoryTreeItem).Category.I3D;
            Response<RBChecklistVirtualObjectCategoryDTO> response = await _connector.SaveOrUpdateVirtualObjectCategory(createCategoryViewModel.Category);

            if (response.Status != StatusCode.OK)
            {
                _ = _messageBoxDialog.ShowMessageBox("Fehler beim Speichern der Unterkategorie", "Folgender Fehler ist beim Speichern der Unterkategorie aufgetreten:\n" + response.Message);
                return;
            }

            ChecklistCategoryTreeItem item = new ChecklistCategoryTreeItem(response.Result?.FirstOrDefault());
            Categorys.AddSorted(item, x => x.Name);
            // The subcategory is added to the tree under the selected category before the
            // selection moves to it.
            SelectedChecklistItem.Children?.Add(item);
            SelectedChecklistItem = item;
        }

        #endregion

        #region Delte Category

        /// <summary>
        /// Überprüft ob ein Element vom Typ <see cref="ChecklistCategoryTreeItem"/> ausgewählt wurde.
        /// </summary>
        /// <returns>Bool Wert wenn der Befhel ausgeführt werden kann.</returns>
        private bool CanDeleteCategory()
        {
            return SelectedChecklistItem is ChecklistCategoryTreeItem;
        }

        /// <summary>
        /// Löscht die aktuell ausgewählte Kategorie aus der Treeview und deaktiviert die darin enthaltenen gespeicherten Checklisten.
        /// </summary>
        /// <returns>Eine asynchrone Aufgabe.</returns>
        private async Task DeleteCategory()
        {
            if (_messageBoxDialog.ShowMessageBox("Kategorie entfernen", "Wollen Sie wirklich die Kategorie entfernen? Beachten Sie, dass Checklisten die sich darin befinden auch entfernt werden. Dennoch entfernen?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            if ((SelectedChecklistItem as ChecklistCategoryTreeItem) is ChecklistCategoryTreeItem { } categoryTreeItem)
            {
                var category = categoryTreeItem.GetCategory();
                // A category is deleted by saving it with status Deleted, not by a delete call.
                category.Status = StatusType.Deleted;

                Response<RBChecklistVirtualObjectCategoryDTO> response = await _connector.SaveOrUpdateVirtualObjectCategory(category);

                if (response.Status != StatusCode.OK || response.Result.FirstOrDefault() == null)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Kategorie Löschen", "Folgender Fehler ist beim Löschen der Kategorie " + category.Name + " aufgetreten:\n" + response.Message, MessageBoxButton.OK);
                    return;
                }

                // Subcategories at any depth are marked deleted as well.
                foreach (ChecklistCategoryTreeItem subCategoryItem in categoryTreeItem.Children.Flatten(x => x.Children).OfType<ChecklistCategoryTreeItem>().ToList())
                {
                    var subCategory = subCategoryItem.GetCategory();
                    subCategory.Status = StatusType.Deleted;
                    Response<RBChecklistVirtualObjectCategoryDTO> subResponse = await _connector.SaveOrUpdateVirtualObjectCategory(subCategory);

                    if (subResponse.Status != StatusCode.OK)
                    {
                        _ = _messageBoxDialog.ShowMessageBox("Fehler beim Kategorie Löschen", "Folgender Fehler ist beim Löschen der Kategorie " + subCategory.Name + " aufgetreten:\n" + subResponse.Message, MessageBoxButton.OK);
                        return;
                    }

                    Categorys.Remove(subCategoryItem);
                }

                // All checklists that were saved (I3D not 0) are deactivated, including those in
                // subcategories.
                List<BradefenChecklistDTO> checklists = categoryTreeItem.Children.Flatten(x => x.Children).Where(x => x is ChecklistTreeItem).Select(f => f as ChecklistTreeItem).Select(g => g.GetChecklist()).Where(w => w.I3D != 0).ToList();

                foreach (var checklist in checklists)
                {
                    checklist.IsActive = false;
                }

                // If deactivating the checklists fails, the category is already marked deleted on
                // the server but stays in the tree until the next load.
                Response saveResponse = await _connector.SaveOrUpdateBradefenChecklists(checklists);

                if (saveResponse.Status != StatusCode.OK)
                {
                    _ = _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten löschen", "Ein Fehler ist beim Löschen der Checklisten aufgetreten:\n" + saveResponse.Message, MessageBoxButton.OK);
                    return;
                }

                Categorys.Remove(categoryTreeItem);
                // A subcategory is removed from its parent found by ParentI3D; a root category is
                // removed from the root list.
                if (categoryTreeItem.Category.ParentI3D != null)
                {
                    ChecklistItems
                        .Flatten(f => f.Children)
                        .Where(x => x is ChecklistCategoryTreeItem)
                        .Select(x => (ChecklistCategoryTreeItem)x)
                        .FirstOrDefault(x => x.Category.I3D == categoryTreeItem.Category.ParentI3D)?.Children.Remove(SelectedChecklistItem);
                }
                else
                {
                    ChecklistItems.Remove(SelectedChecklistItem);
                }

                SelectedChecklistItem = ChecklistItems.FirstOrDefault();
            }
        }

        #endregion

        #endregion

        #region SelectedChecklist

        /// <summary>
        /// Wählt eine Checkliste über die Treeview diese muss vorher geladen worden sein.
        /// </summary>
        /// <param name="checklistI3D">I3D der Checkliste</param>
        public void SetSelectedChecklistItem(int checklistI3D)
        {
            // Only nodes already in the tree can be found, so Initialize must have built it; no
            // match sets the selection to null.
            SelectedChecklistItem = ChecklistItems.Flatten(x => x.Children).Where(x => x is ChecklistTreeItem).FirstOrDefault(x => (x as ChecklistTreeItem).Checklist.I3D == checklistI3D);
        }
        #endregion

        #region IViewModelWithLoading Implementation

        /// <summary>
        ///     Gets or sets a value indicating whether the page is loading.
        /// </summary>
        public bool IsLoading
        {
            get => GetProperty(() => IsLoading);
            set => SetProperty(() => IsLoading, value);
        }

        /// <summary>
        ///     Gets or sets the message the user sees while it loads.
        /// </summary>
        public string LoadingMessage
        {
            get => GetProperty(() => LoadingMessage);
            set => SetProperty(() => LoadingMessage, value);
        }

        #endregion

        #region ICommands

        /// <summary>
        /// Eigenschaft, die das Hinzufügen einer neuen Checkliste darstellt.
        /// </summary>
        public ICommand AddNewChecklistCommand { get; }

        /// <summary>
        /// Die Eigenschaft ist ein Bindungsobjekt für den Speicher-Command.
        /// </summary>
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Die Eigenschaft ist ein Bindungsobjekt für den Speicher-Alles-Command.
        /// </summary>
        public ICommand SaveAllCommand { get; }

        /// <summary>
        /// Die Eigenschaft ist ein Bindungsobjekt für den Checkliste-Löschen-Command.
        /// </summary>
        public ICommand DeleteChecklistCommand { get; }

        /// <summary>
        /// Ein Bindungsobjekt für das Befehlselement "Kategorie hinzufügen".
        /// </summary>
        public ICommand AddCategoryCommand { get; }

        /// <summary>
        /// Ein Bindungsobjekt für das Befehlselement "Unterkategorie hinzufügen".
        /// </summary>
        public ICommand AddSubCategoryCommand { get; }

        /// <summary>
        /// Ein Bindungsobjekt für das Befehlselement "Kategorie löschen".
        /// </summary>
        public ICommand DeleteCategoryCommand { get; }

        /// <summary>
        /// Ein Bindungsobjekt für das Befehlselement "Duplikat".
        /// </summary>
        public ICommand DuplicateCommand { get; }

        #endregion
    }
}
