/*
 * Works out which Windows updates a special-product setting would affect. It keeps the update
 * catalogue handed in by the caller and checks it against the filter switches and values of the
 * wrapped SpecialProductSettingsModel. Callers build it either blank or from a saved settings DTO,
 * then call GetAffectedUpdates whenever the current filter state needs a preview. The result is
 * rebuilt from _updates on every call and never cached.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.SpecialProduct
{
    public class SpecialProductSettingsManagementModel : PropertyChangedBase
    {
        /// <summary>
        /// Creates a blank setting. The nested model receives the customer, site and device lists
        /// and the parent view model, but not the updates or categories, which are held only in
        /// this class.
        /// </summary>
        public SpecialProductSettingsManagementModel(List<AssetManagementWindowsUpdateDTO> updates, List<AssetManagementWindowsUpdateCategoryDTO> categories, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, SpecialProductSettingsManagementViewModel parent)
        {
            InitializeLists();
            SpecialProduct = new SpecialProductSettingsModel(customers, customerSites, devices, parent);
            _updates = updates;
            _categories = categories;
        }

        /// <summary>
        /// Loads an existing setting. Unlike the blank constructor, the updates and categories are
        /// also passed on to the nested model along with the DTO.
        /// </summary>
        public SpecialProductSettingsManagementModel(AssetManagementWindowsUpdateSpecialProductSettingsDTO dto, List<AssetManagementWindowsUpdateDTO> updates, List<AssetManagementWindowsUpdateCategoryDTO> categories, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, SpecialProductSettingsManagementViewModel parent)
        {
            InitializeLists();
            SpecialProduct = new SpecialProductSettingsModel(dto, updates, categories, customers, customerSites, devices, parent);
            _updates = updates;
            _categories = categories;
        }

        /// <summary>
        /// Sets both fields to empty lists. Both constructors call this first and then overwrite
        /// the fields with the caller's lists. After construction the fields therefore point to the
        /// caller's list objects, and a null argument leaves a field null.
        /// </summary>
        private void InitializeLists()
        {
            _updates = new List<AssetManagementWindowsUpdateDTO>();
            _categories = new List<AssetManagementWindowsUpdateCategoryDTO>();
        }

        private SpecialProductSettingsModel _specialProduct;
        public SpecialProductSettingsModel SpecialProduct
        {
            get { return _specialProduct; }
            set { Set(ref _specialProduct, value); }
        }



        /// <summary>
        /// Each enabled filter replaces filteredUpdates with a fresh query over the full _updates,
        /// so the filters do not narrow one another. The last enabled one wins, in the order title,
        /// update GUID, KB article, category, optional. For example, with IsTitleFilter and
        /// IsCategoryFilter both on, only the category matches come back. With no filter enabled,
        /// or only blank values, the result is empty.
        /// </summary>
        public List<WinUpdateInformationModel> GetAffectedUpdates()
        {
            var affectedUpdates = new List<WinUpdateInformationModel>();
            var filteredUpdates = new List<AssetManagementWindowsUpdateDTO>();

            // TitleFilter is treated as a case-insensitive regular expression, so a pattern such
            // as x64.*Server matches titles that contain both words in that order. An invalid
            // pattern makes Regex.IsMatch throw ArgumentException. A whitespace-only filter skips
            // this step.
            if (SpecialProduct.IsTitleFilter && !string.IsNullOrWhiteSpace(SpecialProduct.TitleFilter))
            {
                filteredUpdates = _updates.Where(x =>
                    System.Text.RegularExpressions.Regex.IsMatch(x.Title, SpecialProduct.TitleFilter,
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase)).ToList();
            }

            // Plain string equality is used, so GUID text that differs only in letter case does
            // not match.
            if (SpecialProduct.IsUpdateFilter && !string.IsNullOrWhiteSpace(SpecialProduct.UpdateGUID))
            {
                filteredUpdates = _updates.Where(x =>
                    x.UpdateGUID == SpecialProduct.UpdateGUID).ToList();
            }

            // An update matches when any of its KB articles, or in the next step any of its
            // categories, carries exactly the given GUID. The comparison is ordinal and
            // case-sensitive.
            if (SpecialProduct.IsKBFilter && !string.IsNullOrWhiteSpace(SpecialProduct.KBArticleGUID))
            {
                filteredUpdates = _updates.Where(x =>
                    x.KBArticles.Select(y => y.KBArticleGUID).Contains(SpecialProduct.KBArticleGUID)).ToList();
            }

            if (SpecialProduct.IsCategoryFilter && !string.IsNullOrWhiteSpace(SpecialProduct.CategoryGUID))
            {
                filteredUpdates = _updates.Where(x =>
                    x.Categories.Select(y => y.CategoryGUID).Contains(SpecialProduct.CategoryGUID)).ToList();
            }

            // Unlike the others, this filter needs both its switch and OptionalUpdates to be true.
            // It cannot select only the non-optional updates.
            if (SpecialProduct.IsOptionalFilter && SpecialProduct.OptionalUpdates)
            {
                filteredUpdates = _updates.Where(x =>
                    x.IsOptional).ToList();
            }

            // Each matched DTO is wrapped in a new WinUpdateInformationModel, so separate calls
            // never return the same model objects.
            foreach (var update in filteredUpdates)
            {
                affectedUpdates.Add(new WinUpdateInformationModel(update));
            }

            return affectedUpdates;
        }

        /// <summary>
        /// The catalogue that GetAffectedUpdates queries. Each constructor assigns it the caller's
        /// list.
        /// </summary>
        private List<AssetManagementWindowsUpdateDTO> _updates;
        private List<AssetManagementWindowsUpdateCategoryDTO> _categories;
    }
}
