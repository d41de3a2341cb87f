/*
 * A tree node for one application, whose children are device nodes; its three-state check is
 * derived from them the same way the device node derives its own. Setting IsChecked to true or
 * false cascades to each device. Any change, whether direct or reported by a child's IsChecked
 * notification, raises PropertyChanged and the public OnChecked delegate. The owning publisher
 * node hooks that delegate to refresh its own state.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Extensions;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Uninstallation.Entities
{
    public class GridUninstallationDeviceSoftware : PropertyChangedBase
    {
        public GridUninstallationDeviceSoftware(AssetManagementApplicationDTO application)
        {
            Application = application;
            Children = new ObservableCollection<GridUninstallationDevice>();
            IsChecked = false;

            // Hooks the collection created here so that devices added later get their
            // PropertyChanged wired.
            Children.CollectionChanged += ChildrenOnCollectionChanged;
        }

        private void ChildrenOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Removing before adding leaves exactly one handler on each device that is currently
            // present, however often the collection changes.
            Children.ForEach(x => x.PropertyChanged -= OnChildPropertyChanged);
            Children.ForEach(x => x.PropertyChanged += OnChildPropertyChanged);
        }

        public bool? IsChecked
        {
            get
            {
                // Two devices, one checked and one unchecked, give null. All checked gives true.
                // With no devices the stored value is returned.
                if (Children.Any())
                {
                    if (Children.All(x => x.IsChecked == true))
                        _isChecked = true;
                    else if (Children.Any(x => x.IsChecked == true || x.IsChecked == null))
                        _isChecked = null;
                    else
                        _isChecked = false;
                }

                return _isChecked;
            }
            set
            {
                if (value != null)
                    Children?.ForEach(x =>
                    {
                        x.IsChecked = value.Value;
                    });

                _isChecked = value;

                NotifyOfPropertyChange(() => IsChecked);

                // Raised after the notification, with null event args, so the parent publisher can
                // refresh.
                OnChecked?.Invoke(this, null);
            }
        }

        /// <summary>
        /// A public delegate field rather than an event, so the publisher node can assign it with
        /// "=" and replace any earlier handler.
        /// </summary>
        public System.EventHandler OnChecked;

        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Only IsChecked changes on a device affect this node's derived state. Other property
            // changes are ignored.
            if (eventArgs.PropertyName != nameof(IsChecked))
                return;

            NotifyOfPropertyChange(() => IsChecked);
            OnChecked?.Invoke(this, null);
        }

        /// <summary>
        /// Null when Application is null.
        /// </summary>
        public string DisplayName => Application?.DisplayName;

        public AssetManagementApplicationDTO Application
        {
            get { return _application; }
            set
            {
                if (Equals(value, _application))
                    return;

                _application = value;

                NotifyOfPropertyChange(() => Application);
            }
        }

        public ObservableCollection<GridUninstallationDevice> Children
        {
            get { return _children; }
            set
            {
                if (Equals(value, _children))
                    return;

                _children = value;
                NotifyOfPropertyChange(() => Children);
            }
        }

        private AssetManagementApplicationDTO _application;

        private bool? _isChecked;

        private ObservableCollection<GridUninstallationDevice> _children;
    }
}
