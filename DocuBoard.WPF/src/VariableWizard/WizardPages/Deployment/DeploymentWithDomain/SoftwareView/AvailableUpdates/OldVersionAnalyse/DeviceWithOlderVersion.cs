/*
 * Groups the version items offered to one deployment device and keeps a three-state select-all
 * flag in step with them. The CollectionChanged handler hooks PropertyChanged on each added item
 * and unhooks each removed one. As a result, an Accept change on any item recomputes
 * SelectAllVersions: true when all items are accepted, false when none are, and null when they are
 * mixed. Setting SelectAllVersions to true or false writes that value to every item's Accept.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.AvailableUpdates.OldVersionAnalyse
{
    public class DeviceWithOlderVersion : PropertyChangedBase
    {
        private bool? _selectAllVersions;

        public DeviceWithOlderVersion(DeploymentDevice device)
        {
            Device = device;
            NewerVersions = new ObservableCollection<DeploymentOldNewVersionItem>();

            // The handler is attached before any items exist, so every item added later is hooked.
            NewerVersions.CollectionChanged += NewerVersionsOnCollectionChanged;

            _selectAllVersions = false;
        }

        private void NewerVersionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if(notifyCollectionChangedEventArgs.NewItems != null)
            foreach (DeploymentOldNewVersionItem v in notifyCollectionChangedEventArgs.NewItems)
            {
                    v.PropertyChanged += VersionOnPropertyChanged;
            }

            if (notifyCollectionChangedEventArgs.OldItems != null)
            foreach (DeploymentOldNewVersionItem v in notifyCollectionChangedEventArgs.OldItems)
            {
                    v.PropertyChanged -= VersionOnPropertyChanged;
            }
        }

        private void VersionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
           if(propertyChangedEventArgs.PropertyName == nameof(DeploymentOldNewVersionItem.Accept))
            {
                var v = sender as DeploymentOldNewVersionItem;
                if(v == null)
                {
                    return;
                }
                // Mixed state: at least one item is accepted and at least one is not, so the flag
                // becomes null (indeterminate).
                if (NewerVersions.Any(x => x.Accept))
                {
                    if (NewerVersions.Any(x => !x.Accept))
                    {
                        _selectAllVersions = null;
                        NotifyOfPropertyChange(() => SelectAllVersions);
                        return;
                    }
                }

                // This point is reached only when all items share one state; if the changed item
                // is not accepted, none are, so the flag is false.
                if (!v.Accept)
                {
                    _selectAllVersions = false;
                    NotifyOfPropertyChange(() => SelectAllVersions);
                    return;
                }

                // Otherwise every item is accepted. Example: with three items and two accepted,
                // setting the third to true leaves no unaccepted item, so the flag becomes true.
                if (NewerVersions.All(x => x.Accept))
                {
                    _selectAllVersions = true;
                    NotifyOfPropertyChange(() => SelectAllVersions);
                }
            }
        }

        public DeploymentDevice Device { get; }

        public ObservableCollection<DeploymentOldNewVersionItem> NewerVersions { get; }

        public bool? SelectAllVersions
        {
            get { return _selectAllVersions; }
            set
            {
                _selectAllVersions = value;
                // Null comes from the indeterminate state and leaves the items unchanged.
                if (value != null)
                {
                    // Each assignment raises that item's Accept change, so the handler recomputes
                    // the flag as the loop runs. If some items are Forbidden, they refuse true,
                    // and a select-all with true ends with the flag at null.
                    NewerVersions.ForEach(x => x.Accept = (bool)value);
                }

                NotifyOfPropertyChange();
            }
        }
    }
}
