/*
 * Tree node for a ticket subcategory under monitoring. It shows the ticket icon and is labelled
 * with its category text followed by its child count. DisplayText only forwards
 * DynamicDisplayText, so the DynamicDisplayText setter raises change notifications for both names.
 * Initialize must be called after construction to fill both texts.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.WebServices.Core;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using DocuBoard.WPF.Views.DataExplorer.NetworkMap;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Tickets;

public class MonDeviceSubCategoryTreeItemViewModel : TreeItemViewModel
    {
        private string _categoryText;
        private string _dynamicDisplayText;

        public MonDeviceSubCategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Ticket);
        }

        public override string DisplayText
        {
            get { return DynamicDisplayText; }
        }

        public string CategoryText
        {
            get => _categoryText;
            set => Set(ref _categoryText, value);
        }

        public string DynamicDisplayText
        {
            get => _dynamicDisplayText;
            set
            {
                Set(ref _dynamicDisplayText, value);
                // DisplayText has no backing field of its own, so bound views only refresh it
                // through this extra notification.
                NotifyOfPropertyChange(() => DynamicDisplayText);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        /// <summary>
        /// Children.Count is read at call time, so "Printers" with 3 children gives "Printers 3".
        /// The label does not follow later child changes unless DynamicDisplayText is set again.
        /// </summary>
        public MonDeviceSubCategoryTreeItemViewModel Initialize(string categoryText)
        {
            CategoryText = categoryText;
            DynamicDisplayText = categoryText + " " + Children.Count;

            return this;
        }
    }
