/*
 * Chooses one of three templates: a progress bar with a percentage, one without, or a waiting
 * display. For grid cells the choice is made once from the row object. Otherwise it follows the
 * active item's working state in the view model, and selection runs again each time its percentage
 * changes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Common;

namespace DocuBoard.WPF.Views.VariableWizard
{
    public class ProgressBarTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Holds the container from the latest SelectTemplate call; SwitchValue refreshes only this
        /// one, so earlier containers keep their template.
        /// </summary>
        private DependencyObject _templateContainer;
        public DataTemplate ProgressBarWithPercentage { get; set; }
        public DataTemplate ProgressBarWithoutPercentage { get; set; }
        public DataTemplate ProgressIsWaiting { get; set; }


        private void SwitchValue()
        {
            // Change value at dispatcher
            if (_templateContainer == null)
            {
                return;
            }

            // Moves the work onto the container's own thread, because the change notification can
            // come from any thread and WPF objects must be changed from theirs.
            _templateContainer.Dispatcher.Invoke(() =>
            {
                dynamic container = _templateContainer;
                object dataContext = container.Content;
                // Clearing Content and then restoring it makes WPF call SelectTemplate again;
                // assigning the same object straight back would not count as a change.
                container.Content = null;
                container.Content = dataContext;
            });
        }

        private void WorkingStateOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(BaseWorkingStateNotifiy.ProgressStateInPercent))
            {
                SwitchValue();
            }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            _templateContainer = container;
            // Grid cells pick a template once from their row and register no change handler.
            if (item is EditGridCellData data)
            {
                // Prüfen, ob es sehr sehr sehr sehr spezielle Templates für einige Grids gibt
                if (data.RowData.Row is DeployWithDomainEndAction deployWithDomainEndAction)
                {
                    return deployWithDomainEndAction.PageResult.ProgressInPercent == null ? ProgressBarWithoutPercentage : ProgressBarWithPercentage;
                }

                if (data.RowData.Row is VariableWizardTaskResult taskResult)
                {
                    // Waiting for dependencies takes precedence over any percentage value.
                    if (taskResult.IsWaitingForDependencies)
                    {
                        return ProgressIsWaiting;
                    }
                    return taskResult.ProgressInPercent == null ? ProgressBarWithoutPercentage : ProgressBarWithPercentage;
                }
                return base.SelectTemplate(item, container);
            }

            if (((dynamic)container).DataContext is VariableWizardViewModel viewmodel)
            {
                // Removing the handler before adding it keeps a single subscription, since every
                // percentage change makes this method run again through SwitchValue.
                viewmodel.ActiveItem.WorkingState.PropertyChanged -= WorkingStateOnPropertyChanged;
                viewmodel.ActiveItem.WorkingState.PropertyChanged += WorkingStateOnPropertyChanged;
                return viewmodel.ActiveItem.WorkingState.ProgressStateInPercent == null
                    ? ProgressBarWithoutPercentage : ProgressBarWithPercentage;
            }

            return ProgressBarWithoutPercentage;
        }
    }
}
