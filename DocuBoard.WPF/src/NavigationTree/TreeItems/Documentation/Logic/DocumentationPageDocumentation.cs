/*
 * Holds the pages of one documentation tree, loaded from the documentation service by root id, and
 * supplies their ordered content, placeholders, tables, images and texts to a Word document
 * preview. Initialize must run before anything else, because it creates the Cache and fills
 * AllPages. The AllPages setter wires collection and page change events, so that any edit marks
 * PreviewViewModel for refresh. A table request goes from GetTable through the Cache, then through
 * row filters driven by a variable's conditions, column selection, and column renaming and
 * reordering. Deletion, versioning and template generation save through Logic or the service;
 * pages created elsewhere arrive through the event aggregator and are added when they share the
 * root.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Controls.Documentation.Preview;
using Bradefen.Controls.Documentation.VariableTemplates;
using Bradefen.Controls.Documentation.VariableTemplates.Base;
using Bradefen.Controls.WordProcessing;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.DocuboardAdapter.Entities.Customers;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using DocumentationPage = Bradefen.Controls.Documentation.Entities.DocumentationPage;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// Acts both as the page store for one documentation root and as the Word data provider for its
    /// preview, so every change to pages or to its own properties flags the preview for refresh.
    /// </summary>
    public class DocumentationPageDocumentation : PropertyChangedBase, IDocumentationPageDocumentation,
                                                  INotifyPropertyChanged, IWordDocDataProvider,
                                                  IHandle<OnDocumentationPageCreated>
    {
        private ObservableCollection<DocumentationPage> _allPages;
        /// <summary>
        /// Customer id given to Initialize; it scopes the Cache, and GetText checks it for 0.
        /// </summary>
        private int?                                    _customerI3D;
        /// <summary>
        /// _isLoaded and _isLoading together make Initialize run at most once per instance;
        /// SortedPages also returns null until _isLoaded is set.
        /// </summary>
        private bool                                    _isLoaded;
        private bool                                    _isLoading;

        /// <summary>
        /// Resolves its collaborators from the IoC container, so each instance gets whatever the
        /// container hands out for these types.
        /// </summary>
        public DocumentationPageDocumentation()
        {
            VariableCollection = IoC.Get<DocumentationPageVariableTemplateCollection>();
            Logic              = IoC.Get<IDocumentationPageLogic>();
            // Forget starts the asynchronous hand-off of Logic to the variable collection without
            // waiting for it, so the constructor returns before that work finishes.
            VariableCollection.SetDocumentationPageLogic(Logic).Forget();
            PreviewViewModel = new DocumentationPagePreviewViewModel(IoC.Get<IDocumentationPageDialogManager>(),
                                                                     IoC.Get<IWordDocDataConnector>());
            // The preview is bound to this provider before any pages exist; Initialize binds it
            // again once the pages are loaded.
            PreviewViewModel.Initialize(this);

            // Any property change raised by this object itself, including AllPages and
            // SortedPages, marks the preview as stale.
            PropertyChanged += OnPropertyChanged;

            // Registers for OnDocumentationPageCreated events; HandleAsync runs on the thread that
            // publishes them.
            IoC.Get<IEventAggregator>().SubscribeOnPublishedThread(this);
        }

        public IDocumentationPageLogic                                      Logic              { get; }
        public DocumentationPageVariableTemplateCollection                  VariableCollection { get; }
        /// <summary>
        /// Null until Initialize runs, so ClearCache, GetTable, GetImage and GetText depend on
        /// Initialize having been called first.
        /// </summary>
        public DocumentationPageCache                                       Cache              { get; private set; }
        public DocumentationPagePreviewViewModel                            PreviewViewModel   { get; }
        /// <summary>
        /// Id of the root page; SortedPages starts its walk here and HandleAsync uses it to accept
        /// new pages.
        /// </summary>
        public int                                                          RootDocumentationPageI3D { get; set; }
        /// <summary>
        /// Flattens the variables of every page, deleted ones included, into a new list on each
        /// access; the Word methods search it by variable Id.
        /// </summary>
        private List<DocumentationPageVariable> AllVariables => AllPages.SelectMany(x => x.Variables).ToList();

        public ObservableCollection<DocumentationPage> AllPages
        {
            get => _allPages;
            // Unhooks the old collection and its pages before replacing it, then hooks the new
            // ones, so pages that were dropped no longer mark the preview stale.
            set
            {
                if (_allPages != null)
                {
                    _allPages.CollectionChanged -= AllPagesOnCollectionChanged;
                }

                // Still reads the old collection here, because _allPages is only replaced on the
                // next step.
                AllPages?.ForEach(x => x.PropertyChanged -= DocumentationPageOnPropertyChanged);
                _allPages = value;
                NotifyOfPropertyChange(() => AllPages);
                // SortedPages is derived from AllPages, so its change is announced together with
                // it.
                NotifyOfPropertyChange(() => SortedPages);
                if (_allPages != null)
                {
                    _allPages.CollectionChanged += AllPagesOnCollectionChanged;
                }

                AllPages?.ForEach(x => x.PropertyChanged += DocumentationPageOnPropertyChanged);
            }
        }

        /// <summary>
        /// Returns the pages in document order: the root first, then each child subtree
        /// depth-first, with siblings ordered by SortOrder. For example, a root with children A
        /// (SortOrder 1) and B (SortOrder 0), where B has a child C, gives root, B, C, A.
        /// </summary>
        public List<IWordDocPart> SortedPages
        {
            get
            {
                // Returns null before loading ends, so bindings that read this during Initialize
                // get no partial list.
                if (!_isLoaded)
                {
                    return null;
                }

                var sortedPages = new List<IWordDocPart>();

                // A root id that matches no loaded page also yields null rather than an empty
                // list.
                DocumentationPage rootDocPage = AllPages.FirstOrDefault(x => x.I3D == RootDocumentationPageI3D);
                if (rootDocPage == null)
                {
                    return null;
                }

                AddWordDocsRecursive(sortedPages, rootDocPage);

                return sortedPages;
            }
        }

        private void DocumentationPageOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PreviewViewModel.NeedsRefresh = true;
        }

        /// <summary>
        /// Adds the page and then recurses into its non-deleted children in SortOrder; only pages
        /// whose parent is another documentation page count as children.
        /// </summary>
        private void AddWordDocsRecursive(List<IWordDocPart> list, DocumentationPage page)
        {
            list.Add(page);

            AllPages.Where(x => !x.IsDeleted)
                .Where(x => x.ParentType == DocumentationPageParentType.DocumentationPage &&
                            x.ParentI3D == page.I3D)
                .OrderBy(x => x.SortOrder)
                .ForEach(x => { AddWordDocsRecursive(list, x); });
        }

        /// <summary>
        /// Keeps page subscriptions in step with the collection: added pages are hooked and removed
        /// pages unhooked, and every change also marks the preview stale.
        /// </summary>
        private void AllPagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PreviewViewModel.NeedsRefresh = true;

            // NewItems and OldItems are null for actions that carry no items, so each is checked
            // before it is walked.
            if (e.NewItems != null)
            {
                foreach (object item in e.NewItems)
                {
                    if (item is DocumentationPage newPage)
                    {
                        newPage.PropertyChanged += DocumentationPageOnPropertyChanged;
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems)
                {
                    if (item is DocumentationPage oldPage)
                    {
                        oldPage.PropertyChanged -= DocumentationPageOnPropertyChanged;
                    }
                }
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PreviewViewModel.NeedsRefresh = true;
        }

        /// <summary>
        /// Loads all pages under the root from the documentation service and wraps each DTO in a
        /// DocumentationPage. The Cache and root id are set before the await, so they are in place
        /// while the load is still running.
        /// </summary>
        public async Task Initialize(int rootI3D, int? customerI3D)
        {
            // A second call made while loading or after loading returns at once, even if it passes
            // a different root or customer.
            if (_isLoaded || _isLoading)
            {
                return;
            }

            _customerI3D   = customerI3D;
            Cache          = new DocumentationPageCache(Logic, VariableCollection, _customerI3D);
            RootDocumentationPageI3D = rootI3D;

            _isLoading = true;

            var result = await IoC.Get<IDocumentationService>().GetDocumentationPages(
                new DocumentationPageFilter { RootI3Ds = rootI3D.ObjectToList() });

            // On a failed load the user sees the service message and the documentation is still
            // marked loaded, with an empty page list, so later Initialize calls do nothing.
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.DocumentationPageFromTemplateViewModel_UpdateTree_BeimLadenDerDokumentationIstFolgenderFehlerAufgetreten01,
                                                     Environment.NewLine,
                                                     result.Message), this.GetTranslation(), MessageBoxButton.OK,
                                                     MessageBoxImage.Hand);
                AllPages  = new ObservableCollection<DocumentationPage>();
                _isLoading = false;
                _isLoaded  = true;
                return;
            }

            // The flags are set before AllPages is assigned because the setter announces
            // SortedPages, whose getter returns null while _isLoaded is false.
            _isLoading = false;
            _isLoaded  = true;
            AllPages = new ObservableCollection<DocumentationPage>(
                result.Data.Select(x => new DocumentationPage(x)));
            // Binds the preview again now that pages exist.
            PreviewViewModel.Initialize(this);
        }

        /// <summary>
        /// Empties the data cache and then has the variable collection reload its custom
        /// properties; callers are not awaited, because the method returns void.
        /// </summary>
        public async void ClearCache()
        {
            Cache.ClearCache();
            await VariableCollection.StartLoadCustomProperties();
        }

        /// <summary>
        /// Gathers the page and all its descendants level by level: each pass collects the pages
        /// whose parent is in the previous level. For example, parent P with child C and grandchild
        /// G gives P, C, G. Deleted pages are included, and a null parent gives an empty list.
        /// </summary>
        public List<DocumentationPage> GetAllPagesUnder(DocumentationPage parentPage)
        {
            if (parentPage == null)
            {
                return new List<DocumentationPage>();
            }

            var newPages = new List<DocumentationPage> { parentPage };
            var allPages = new List<DocumentationPage>();
            // The loop ends when a level finds no children; newPages is rebuilt from AllPages on
            // each pass.
            while (newPages.Count > 0)
            {
                allPages.AddRange(newPages);
                newPages = new List<DocumentationPage>(AllPages.Where(
                    child => newPages.Any(parent => parent.I3D == child.ParentI3D &&
                                                    child.ParentType ==
                                                    DocumentationPageParentType.DocumentationPage)));
            }

            return allPages;
        }

        /// <summary>
        /// Marks the page and its whole subtree as deleted, closes the gap in the sort order of the
        /// remaining siblings, and saves them all in one call through Logic. A null page gives an
        /// empty subtree and so the error result, before its parent fields are read.
        /// </summary>
        public async Task<Result> DeleteDocumentationPage(DocumentationPage parentPage)
        {
            List<DocumentationPage> pagesToDelete = GetAllPagesUnder(parentPage);
            if (!pagesToDelete.Any())
            {
                return Result.AsError(LocalizedStrings.DocumentationPageDocumentation_DeleteDocumentationPage_Keine_Seiten_gefunden);
            }

            // Pages are only flagged here; they stay in AllPages, and the tree walk in SortedPages
            // skips them by their IsDeleted flag.
            pagesToDelete.ForEach(page => page.IsDeleted = true);

            // Siblings are pages with the same parent id and parent type. After the deleted page
            // is taken out they are renumbered from 0 in their old order; for example, sort orders
            // 0, 2, 5 with the page at 2 removed become 0 and 1.
            var            siblings        = AllPages.Where(x => x.ParentI3D == parentPage.ParentI3D && x.ParentType == parentPage.ParentType).ToList();
            siblings.RemoveWhere(x => x.I3D == parentPage.I3D);
            siblings = siblings.OrderBy(x => x.SortOrder).ToList();
            for (int i = 0; i < siblings.Count; i++)
            {
                siblings[i].SortOrder = i;
            }

            // The deleted page is put back into the save list after the renumbering, so it keeps
            // its old SortOrder.
            siblings.Add(parentPage); //Needed to save the pages

            var allPages = new List<DocumentationPage>();
            allPages.AddRange(siblings);
            allPages.AddRange(pagesToDelete);

            // The save result is returned unchanged on success; on error its message is wrapped in
            // a localized text.
            Result<List<DocumentationPage>> result = await Logic.SaveOrUpdateDocumentationPages(allPages);
            if (result.Status == ResultStatus.Error)
            {
                return Result.AsError(String.Format(LocalizedStrings.DocumentationPageLogic_DeleteDocumentationPage_BeimLöschenDerSeiteIstFolgenderFehlerAufgetreten01,
                                                    Environment.NewLine,
                                                    result.Message));
            }


            return result;
        }

        /// <summary>
        /// Sends all pages, as DTOs, to the service to create new versions, then puts the returned
        /// pages in place of the old ones. On error, AllPages is left untouched.
        /// </summary>
        public async Task<Result<List<DocumentationPage>>> SaveAsNewVersion()
        {
            var dtoResult = await IoC.Get<IDocumentationService>().GenerateNewDocumentationPagesVersions(AllPages.Select(x => x.ToDto()).ToList());
            if (dtoResult.IsError)
            {
                return Result<List<DocumentationPage>>.AsError(dtoResult.Message);
            }
            var docPages = dtoResult.Data.Select(x => new DocumentationPage(x)).ToList();
            // The existing collection is cleared and refilled instead of assigning a new one, so
            // the CollectionChanged subscription made by the AllPages setter stays in place.
            AllPages.Clear();

            docPages.ForEach(x => AllPages.Add(x));
            return Result<List<DocumentationPage>>.AsSuccess(docPages);
        }

        /// <summary>
        /// Every subscribed instance receives this, this one included; each adds the page only when
        /// the page's root matches its own root.
        /// </summary>
        public async Task PublishNewDocumentationPageCreated(DocumentationPage documentationPage)
        {
            await IoC.Get<IEventAggregator>()
                .PublishOnUIThreadAsync(new OnDocumentationPageCreated(documentationPage));
        }

        /// <summary>
        /// Builds a separate, fully loaded instance for another root; this instance's pages are not
        /// touched.
        /// </summary>
        public async Task<IDocumentationPageDocumentation> CreateNewDocumentation(int rootI3D, int? customerI3D)
        {
            var documentation = new DocumentationPageDocumentation();
            await documentation.Initialize(rootI3D, customerI3D);
            return documentation;
        }

        /// <summary>
        /// Stores the category on the parent page, when it is loaded here, and saves it before the
        /// service generates templates from that page. The generated pages are returned as new
        /// objects and are not added to AllPages.
        /// </summary>
        public async Task<Result<List<DocumentationPage>>> GenerateTemplatesFromDocumentationPage(int parentPageI3D, string category)
        {
            var parentPage = AllPages.FirstOrDefault(page => page.I3D == parentPageI3D);

            // If the id matches no loaded page, the category is not saved and generation still
            // goes ahead.
            if (parentPage != null)
            {
                parentPage.Category = category;
                await Logic.SaveOrUpdateDocumentationPages(new List<DocumentationPage> { parentPage });
            }

            var result = await IoC.Get<IDocumentationService>().GenerateTemplatesFromDocumentationPages(parentPageI3D);

            if (result.IsError)
            {
                return Result<List<DocumentationPage>>.AsError(string.Format(LocalizedStrings.DocumentationPageLogic_GenerateTemplatesFromDocumentationPages_BeimUmwandelnDerDokumentationsseitenIstFolgenderFehlerAufgetreten01,
                                                               Environment.NewLine,
                                                               result.Message));
            }

            return Result<List<DocumentationPage>>.AsSuccess(
                result.Data.Select(x => new DocumentationPage(x)).ToList());
        }

        #region Events

        /// <summary>
        /// Adds the published page to this tree only when it belongs to the same root; the add goes
        /// through CollectionChanged, which hooks the page and marks the preview stale.
        /// </summary>
        public Task HandleAsync(OnDocumentationPageCreated message, CancellationToken token)
        {
            if (message.DocumentationPage.RootI3D == RootDocumentationPageI3D)
            {
                AllPages.Add(message.DocumentationPage);
            }

            return Task.CompletedTask;
        }

        #endregion

        #region Datatransfer to Word

        /// <summary>
        /// Offers every variable of the variable collection that is also a Word placeholder; the
        /// other entries are dropped by OfType.
        /// </summary>
        public IList<IWordDocPlaceholder> GetAvailablePlaceholders()
        {
            return VariableCollection.AllVariables.Select(pair => pair.Value).OfType<IWordDocPlaceholder>().ToList();
        }

        /// <summary>
        /// Loads the table for a placeholder, filters it according to the variable with the given
        /// id and the variable type, then renames and reorders its columns to match the variable's
        /// column list. Unless type is TableWithConditions, a missing variable returns the cached
        /// table as it is.
        /// </summary>
        public async Task<DataTable>
            GetTable(IWordDocPlaceholder placeholder, int? id = null,
                     DocumentationPageVariableType type = DocumentationPageVariableType.None)
        {
            DataTable data = null;
            // A null id matches only variables whose Id is null.
            DocumentationPageVariable
                variable = AllVariables.FirstOrDefault(x => x.Id == id);

            // These three types read the plain cached table for the placeholder key;
            // TableWithConditions loads data by the variable's first condition instead. Any other
            // type leaves data null, and the method returns null.
            if (type == DocumentationPageVariableType.None || type == DocumentationPageVariableType.TableWithHeaderLeft ||
                type == DocumentationPageVariableType.TableCounter)
            {
                data = (await Cache.GetTableVariableData(placeholder.Key)).Data;
                if (variable == null)
                {
                    return data;
                }
            }
            else if (type == DocumentationPageVariableType.TableWithConditions)
            {
                // A conditional table cannot be loaded without the variable's conditions, so a
                // missing variable gives null.
                if (variable == null)
                {
                    return null;
                }

                data = (await Cache
                    .LoadTableVariableDataWithCondition(placeholder.Key, variable.Conditions.FirstOrDefault())).Data;
            }


            if (data == null)
            {
                return null;
            }

            DataTable showTable;
            // None applies row conditions and column selection, TableWithHeaderLeft keeps only the
            // labelled rows, and TableCounter and TableWithConditions pass the data through as
            // loaded.
            if (type == DocumentationPageVariableType.None)
            {
                showTable = FilterDataTable(data, variable);
            }
            else if (type == DocumentationPageVariableType.TableWithHeaderLeft)
            {
                showTable = FilterDataTableWithHeaderLeft(data, variable);
            }
            else if (type == DocumentationPageVariableType.TableCounter)
            {
                showTable = data;
            }
            else
            {
                showTable = data;
            }

            if (showTable == null)
            {
                return null;
            }

            // The columns are copied into a list before any reordering, so moving a column with
            // SetOrdinal does not change which column the loop visits next.
            List<DataColumn> dataColumns = new List<DataColumn>();
            foreach (object column in showTable.Columns)
            {
                dataColumns.Add(column as DataColumn);
            }

            for (int i = 0; i < showTable.Columns.Count; i++)
            {
                DataColumn dataColumn = dataColumns[i];
                if (dataColumn == null)
                {
                    continue;
                }

                // Renames a matching column to its display name, when one is set, and moves it to
                // the position it has in the variable's column list. For example, columns Name, IP
                // with variable columns IP, Name: Name moves to index 1 and the table becomes IP,
                // Name.
                foreach (DocumentationPageVariableColumn column in variable.Columns)
                {
                    if (column.ColumnName.ToLower() ==
                        dataColumn
                            .ColumnName.ToLower()) //The "ToLower()" is very important! It will cause errors if both are not lowercase to compare 
                    {
                        if (!String.IsNullOrWhiteSpace(column.DisplayName))
                        {
                            dataColumn.ColumnName = column.DisplayName;
                        }

                        // A position past the end of the table is clamped to the last column,
                        // because SetOrdinal only accepts existing positions.
                        int newIndex = variable.Columns.IndexOf(column);
                        if (newIndex >= showTable.Columns.Count)
                        {
                            newIndex = showTable.Columns.Count - 1;
                        }
                        
                        dataColumn.SetOrdinal(newIndex);
                        break;
                    }
                }
            }

            return showTable;
        }

        /// <summary>
        /// Loads the image bytes for a placeholder, using the first condition of the variable with
        /// the given id, and turns them into an Image. Without that variable it returns null.
        /// </summary>
        public async Task<Image> GetImage(IWordDocPlaceholder placeholder, int? id = null)
        {
            Result<byte[]> data;
            DocumentationPageVariable
                variable = AllVariables.FirstOrDefault(x => x.Id == id);

            if (variable == null)
            {
                return null;
            }


            // A variable without a condition list passes a null condition.
            DocumentationPageVariableCondition
                condition = variable.Conditions?.FirstOrDefault();


            // Contact images are loaded through the condition-based load method; all other image
            // placeholders go through the cached getter.
            if (placeholder.Type == DocumentationPageVariableType.ContactImage)
            {
                data = await Cache.LoadImageVariableDataWithCondition(placeholder.Key, condition);
            }
            else
            {
                data = await Cache.GetImageVariableData(placeholder.Key, condition);
            }

            // Empty or missing bytes give null instead of an image.
            if (data.Data == null || data.Data.Length == 0)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream(data.Data))
            {
                return Image.FromStream(ms);
            }
        }

        /// <summary>
        /// Returns the cached text for the placeholder key. When the customer id is 0, it returns a
        /// localized error message as the text instead.
        /// </summary>
        public async Task<string> GetText(IWordDocPlaceholder placeholder, int? id = null)
        {
            if (_customerI3D == 0)
            {
                return LocalizedStrings.DocumentationPageLogic_GetText_FehlerKeinKundeAusgewählt;
            }

            var result = await Cache.GetTextVariableData(placeholder.Key);
            return result.Data;
        }

        /// <summary>
        /// Filters the table in place: rows must pass every condition of the variable, and only
        /// columns named in the variable's column list are kept, compared without case.
        /// </summary>
        private DataTable FilterDataTable(DataTable table, DocumentationPageVariable variable)
        {
            if (table == null)
            {
                return null;
            }

            //Filter out rows by conditions
            int rowIndex = 0;
            // The index is advanced only by FilterRowByConditions, which leaves it unchanged when
            // it removes a row so that the next row moves into that slot.
            while (rowIndex < table.Rows.Count)
            {
                FilterRowByConditions(table, variable, ref rowIndex);
            }

            //Select only chosen columns
            int columnIndex = 0;
            // The index only moves on when a column is kept, because RemoveAt shifts the following
            // columns down by one.
            while (columnIndex < table.Columns.Count)
            {
                if (!variable.Columns.Select(x => x.ColumnName.ToLower()).ToList().Contains(table.Columns[columnIndex].ColumnName.ToLower()))
                {
                    table.Columns.RemoveAt(columnIndex);
                }
                else
                {
                    columnIndex++;
                }
            }

            return table;
        }

        /// <summary>
        /// Treats the first cell of each row as its label and keeps only the rows whose label
        /// matches a column name of the variable, without case.
        /// </summary>
        private DataTable FilterDataTableWithHeaderLeft(DataTable table, DocumentationPageVariable variable)
        {
            if (table == null)
            {
                return null;
            }

            int i = 0;
            while (i < table.Rows.Count)
            {
                // For this variable name and column combination the first five rows are kept
                // without a check: when i is below 5 it jumps straight to 5.
                if (variable.Name == nameof(DomainDTO.DomainName) && variable.Columns.Any(x => x.ColumnName == nameof(DomainIPDTO.SubnetMask)) && i < 5)
                {
                    i = 5;
                }

                // After a removal, i stays the same, because the next row has moved into that
                // position.
                if (!variable.Columns.Any(x =>
                        x.ColumnName.ToLower() == table.Rows[i].ItemArray[0].ToString().ToLower()))
                {
                    table.Rows.RemoveAt(i);
                    continue;
                }

                i++;
            }

            return table;
        }

        /// <summary>
        /// Checks one row against each condition in turn; the first condition that fails removes
        /// the row and returns without moving rowIndex. Only a row that passes every condition
        /// advances rowIndex by one. Conditions naming a column that the table lacks are skipped.
        /// </summary>
        private void FilterRowByConditions(DataTable table, DocumentationPageVariable variable, ref int rowIndex)
        {
            foreach (DocumentationPageVariableCondition condition in variable.Conditions)
            {
                if (!table.Columns.Contains(condition.ColumnName))
                {
                    continue;
                }

                DataColumn column      = table.Columns[condition.ColumnName];
                int        columnIndex = table.Columns.IndexOf(column);

                // A DataRow gives DBNull.Value for empty cells, not null; its ToString is an empty
                // string, so empty cells count as not set below.
                var variableString = table.Rows[rowIndex][columnIndex];

                // conditionValue holds the cell's text, while condition.ConditionValue is the
                // value configured on the condition.
                string conditionValue = null;
                if (variableString != null)
                {
                    conditionValue = variableString.ToString();
                }

                // IsSet keeps rows whose cell has non-blank text; IsNotSet keeps rows whose cell
                // is null or blank.
                if (condition.ConditionType == DocumentationPageVariableConditionType.IsSet)
                {
                    if (variableString != null && !String.IsNullOrWhiteSpace(conditionValue))
                    {
                        continue;
                    }

                    table.Rows.RemoveAt(rowIndex);
                    return;
                }

                if (condition.ConditionType == DocumentationPageVariableConditionType.IsNotSet)
                {
                    if (variableString == null || String.IsNullOrWhiteSpace(conditionValue))
                    {
                        continue;
                    }

                    table.Rows.RemoveAt(rowIndex);
                    return;
                }

                // The comparisons below need cell text, so a null cell passes them.
                if (conditionValue == null)
                {
                    continue;
                }

                //Text filter
                if (condition.ConditionType == DocumentationPageVariableConditionType.Is)
                {
                    // All text comparisons ignore case; for example, Is with the value "abc" keeps
                    // a cell "ABC".
                    if (!String.Equals(conditionValue, condition.ConditionValue,
                                       StringComparison.OrdinalIgnoreCase))
                    {
                        table.Rows.RemoveAt(rowIndex);
                        return;
                    }
                }
                else if (condition.ConditionType == DocumentationPageVariableConditionType.IsNot)
                {
                    if (String.Equals(conditionValue, condition.ConditionValue, StringComparison.OrdinalIgnoreCase))
                    {
                        table.Rows.RemoveAt(rowIndex);
                        return;
                    }
                }
                else if (condition.ConditionType == DocumentationPageVariableConditionType.Contains)
                {
                    if (conditionValue.IndexOf(condition.ConditionValue, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        table.Rows.RemoveAt(rowIndex);
                        return;
                    }
                }
                else if (condition.ConditionType == DocumentationPageVariableConditionType.DoesntContain)
                {
                    if (conditionValue.IndexOf(condition.ConditionValue, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        table.Rows.RemoveAt(rowIndex);
                        return;
                    }
                }
                else if (condition.ConditionType == DocumentationPageVariableConditionType.StartsWith)
                {
                    if (!conditionValue.StartsWith(condition.ConditionValue, StringComparison.OrdinalIgnoreCase))
                    {
                        table.Rows.RemoveAt(rowIndex);
                        return;
                    }
                }
                else if (condition.ConditionType == DocumentationPageVariableConditionType.EndsWith)
                {
                    if (!conditionValue.EndsWith(condition.ConditionValue, StringComparison.OrdinalIgnoreCase))
                    {
                        table.Rows.RemoveAt(rowIndex);
                        return;
                    }
                }

                //Number filter
                else if (Double.TryParse(condition.ConditionValue, out var conditionDouble))
                {
                    // Only reached when the type is none of the text types and the configured
                    // value parses as a number in the current culture; the cell is then read as a
                    // number if possible, otherwise as a date.
                    double  conditionValueDouble;
                    DateTime conditionValueDateTime;
                    if (Double.TryParse(conditionValue, out conditionValueDouble))
                    {
                        switch (condition.ConditionType)
                        {
                            case DocumentationPageVariableConditionType.IsLower:
                                if (conditionValueDouble >= conditionDouble)
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }

                                break;
                            case DocumentationPageVariableConditionType.IsGreater:
                                if (conditionValueDouble <= conditionDouble)
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsLowerOrEqual:
                                if (conditionValueDouble > conditionDouble)
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsGreaterOrEqual:
                                if (conditionValueDouble < conditionDouble)
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsEquals:
                                // Equality allows a difference of 0.00001, so a cell 9.999995
                                // counts as equal to a condition 10.
                                if (Math.Abs(conditionValueDouble - conditionDouble) > 0.00001)
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsNotEquals:
                                if (Math.Abs(conditionValueDouble - conditionDouble) < 0.00001)
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                        }
                    }
                    else if (DateTime.TryParse(conditionValue, out conditionValueDateTime))
                    {
                        // The configured number is a count of days or hours measured from now. For
                        // example, IsInLastDays with 7 keeps a date three days ago, but removes
                        // one ten days ago or any date in the future; IsOlderThanDays with 30
                        // keeps only dates more than 30 days in the past.
                        switch (condition.ConditionType)
                        {
                            case DocumentationPageVariableConditionType.IsInLastDays:
                                // Both ends are strict, so a date equal to now or exactly at the
                                // window edge is removed.
                                if (conditionValueDateTime >= DateTime.Now ||
                                    conditionValueDateTime <= DateTime.Now - TimeSpan.FromDays(conditionDouble))
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsInNextDays:
                                if (conditionValueDateTime <= DateTime.Now ||
                                    conditionValueDateTime >= DateTime.Now + TimeSpan.FromDays(conditionDouble))
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsInLastHours:
                                if (conditionValueDateTime >= DateTime.Now ||
                                    conditionValueDateTime <= DateTime.Now - TimeSpan.FromHours(conditionDouble))
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsInNextHours:
                                if (conditionValueDateTime <= DateTime.Now ||
                                    conditionValueDateTime >= DateTime.Now + TimeSpan.FromHours(conditionDouble))
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsOlderThanDays:
                                if (conditionValueDateTime >= DateTime.Now - TimeSpan.FromDays(conditionDouble))
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                            case DocumentationPageVariableConditionType.IsOlderThanHours:
                                if (conditionValueDateTime >= DateTime.Now - TimeSpan.FromHours(conditionDouble))
                                {
                                    table.Rows.RemoveAt(rowIndex);
                                    return;
                                }
                                break;
                        }
                    }
                }
                else if (DateTime.TryParse(condition.ConditionValue, out DateTime conditionValueDateTime1) && DateTime.TryParse(conditionValue, out DateTime conditionValueDateTime2))
                {                    //Date filter
                    // Reached only when the configured value is not a number but both it and the
                    // cell parse as dates; both comparisons are strict, so an equal date is
                    // removed. Condition types that no branch handles keep the row.
                    switch (condition.ConditionType)
                    {
                        case DocumentationPageVariableConditionType.DateIsBefore:
                            if (!(conditionValueDateTime2 < conditionValueDateTime1))
                            {
                                table.Rows.RemoveAt(rowIndex);
                                return;
                            }

                            break;
                        case DocumentationPageVariableConditionType.DateIsAfter:
                            if (!(conditionValueDateTime2 > conditionValueDateTime1))
                            {
                                table.Rows.RemoveAt(rowIndex);
                                return;
                            }

                            break;
                    }
                }
            }

            // Reached only when no condition removed the row, so the caller moves on to the next
            // row.
            rowIndex += 1;
        }

        #endregion
    }
}
