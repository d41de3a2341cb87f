using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Controls.Interfaces;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using DocumentationPageParentType = TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageParentType;

namespace Bradefen.Controls.Documentation.Add
{
    /// <summary>
    /// Adds a new page: without a current page as a new root (under the customer, or as a
    /// template), otherwise below the current page or after it on its level. The new page is saved,
    /// announced to the documentation and the dialog closes.
    /// </summary>
    public class AddDocumentationPageViewModel : ViewModelBase, IRequestCloseDialog
    {
        private IDocumentationPageDocumentation _documentation;
        private bool _isTemplate;
        private int _customerI3D;
        private DocumentationPageOverview _currentPage;
        private DocumentationPageOverview _parentPage;
        private int _childCount;
        private int _parentChildCount;

        public AddDocumentationPageViewModel()
        {
            CreateCommand = new AsyncCommand(Create, () => !string.IsNullOrWhiteSpace(Name));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }

        public event EventHandler<bool> RequestClose;

        public string Name
        {
            get { return GetProperty(() => Name); }
            set { SetProperty(() => Name, value); }
        }

        /// <summary>
        /// True: the page goes below the current page; false: after the current page on its level.
        /// </summary>
        public bool AddAsSubPage
        {
            get { return GetProperty(() => AddAsSubPage); }
            set { SetProperty(() => AddAsSubPage, value); }
        }

        /// <summary>
        /// A page on the current page's level needs the current page to have a parent page.
        /// </summary>
        public bool CanChoosePosition => _currentPage != null && _parentPage != null;

        public string ErrorMessage
        {
            get { return GetProperty(() => ErrorMessage); }
            private set { SetProperty(() => ErrorMessage, value); }
        }

        public AsyncCommand CreateCommand { get; }

        public DelegateCommand CancelCommand { get; }

        public AddDocumentationPageViewModel Initialize(IDocumentationPageDocumentation documentation, bool isTemplate, int customerI3D,
            DocumentationPageOverview currentPage = null, DocumentationPageOverview parentPage = null, int childCount = 0, int parentChildCount = 0)
        {
            _documentation = documentation;
            _isTemplate = isTemplate;
            _customerI3D = customerI3D;
            _currentPage = currentPage;
            _parentPage = parentPage;
            _childCount = childCount;
            _parentChildCount = parentChildCount;
            AddAsSubPage = currentPage != null;
            RaisePropertyChanged(nameof(CanChoosePosition));
            return this;
        }

        /// <summary>
        /// The page to save, placed as chosen.
        /// </summary>
        public DocumentationPage CreatePage()
        {
            var page = new DocumentationPage
            {
                Name = Name,
                IsTemplate = _isTemplate
            };

            if (_currentPage == null)
            {
                page.ParentType = _isTemplate ? null : DocumentationPageParentType.Customer;
                page.ParentI3D = _isTemplate ? (int?)null : _customerI3D;
                page.SortOrder = 0;
            }
            else if (AddAsSubPage || _parentPage == null)
            {
                page.ParentType = DocumentationPageParentType.DocumentationPage;
                page.ParentI3D = _currentPage.I3D;
                page.RootI3D = _currentPage.RootI3D;
                page.SortOrder = _childCount;
            }
            else
            {
                page.ParentType = DocumentationPageParentType.DocumentationPage;
                page.ParentI3D = _parentPage.I3D;
                page.RootI3D = _currentPage.RootI3D;
                page.SortOrder = _parentChildCount;
            }

            return page;
        }

        private async Task Create()
        {
            ErrorMessage = null;
            Result<List<DocumentationPage>> result = await _documentation.Logic.SaveOrUpdateDocumentationPages(new List<DocumentationPage> { CreatePage() });
            if (result.Status == ResultStatus.Error || result.Data == null || !result.Data.Any())
            {
                ErrorMessage = result.Message;
                return;
            }

            await _documentation.PublishNewDocumentationPageCreated(result.Data.First());
            RequestClose?.Invoke(this, true);
        }
    }
}
