/*
 * Groups software nodes under one publisher name in the uninstall tree and derives a three-state
 * check from them. A blank publisher name falls back to a localized unknown-publisher label. Each
 * software child's OnChecked points at OnCheckedSoftware, which re-raises IsChecked and forwards
 * the change through this node's own OnChecked to the owning device node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation.Entities
{
    public class GridUninstallationDeviceSoftwarePublisher : PropertyChangedBase
    {
        public GridUninstallationDeviceSoftwarePublisher(List<AssetManagementApplicationDTO> software)
        {
            // Takes the name from the first item, assuming the list shares one publisher, as the
            // device node's grouping ensures. An empty list gets the unknown label.
            DisplayName = string.IsNullOrWhiteSpace(software.FirstOrDefault()?.Publisher)
                ? LocalizedStrings.GridUninstallationDeviceSoftwarePublisher_GridUninstallationDeviceSoftwarePublisher_UnbekannterHersteller
                : software.FirstOrDefault()?.Publisher;

            Children = new ObservableCollection<GridUninstallationDeviceSoftware>(software.Select(x =>
                new GridUninstallationDeviceSoftware(x)));

            // The setter has already added the handler with "+=". Assigning with "=" here replaces
            // that, so each child holds OnCheckedSoftware exactly once.
            Children.ForEach(x => x.OnChecked = OnCheckedSoftware);
        }

        public GridUninstallationDeviceSoftwarePublisher(string displayName)
        {
            DisplayName = string.IsNullOrWhiteSpace(displayName)
                ? LocalizedStrings.GridUninstallationDeviceSoftwarePublisher_GridUninstallationDeviceSoftwarePublisher_UnbekannterHersteller
                : displayName;

            Children = new ObservableCollection<GridUninstallationDeviceSoftware>();
            // In this constructor children arrive later, so every collection change re-points each
            // child's delegate. The "=" assignment keeps repeated changes from stacking handlers.
            Children.CollectionChanged += ChildrenOnCollectionChanged;
        }

        private void ChildrenOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            Children.ForEach(x => x.OnChecked = OnCheckedSoftware);
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // There is no equality check, so every assignment raises a notification.
                _displayName = value;
                NotifyOfPropertyChange(() => DisplayName);
            }
        }

        public ObservableCollection<GridUninstallationDeviceSoftware> Children
        {
            get { return _children; }
            set
            {
                if (_children != null)
                    _children.ForEach(x =>
                    {
                        if (x.OnChecked != null)
                            x.OnChecked -= OnCheckedSoftware;
                    });

                _children = value;

                _children.ForEach(x => x.OnChecked += OnCheckedSoftware);
                NotifyOfPropertyChange(() => Children);
            }
        }

        private void OnCheckedSoftware(object sender, System.EventArgs eventArgs)
        {
            NotifyOfPropertyChange(() => IsChecked);
            // Forwards with a null sender and null args. The device node only uses the call to
            // re-notify.
            OnChecked?.Invoke(null, null);
        }

        public bool? IsChecked
        {
            get
            {
                // Unlike the other node types there is no check for an empty collection. All() is
                // true for no children, so a publisher without software reads as checked.
                if (Children.All(x => x.IsChecked == true))
                    _isChecked = true;
                else if (Children.Any(x => x.IsChecked == true || x.IsChecked == null))
                    _isChecked = null;
                else
                    _isChecked = false;

                return _isChecked;
            }
            set
            {
                if (value != null)
                    Children?.ForEach(x => x.IsChecked = value.Value);

                _isChecked = value;
                NotifyOfPropertyChange(() => IsChecked);
            }
        }

        public System.EventHandler OnChecked;

        private string _displayName;

        private ObservableCollection<GridUninstallationDeviceSoftware> _children;

        /// <summary>
        /// The getter overwrites this on every read, so an assigned value only lasts until the next
        /// read.
        /// </summary>
        private bool? _isChecked;

    }
}
