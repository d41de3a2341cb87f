/*
 * Keeps the view's ribbon in step with the rule selected in its view model. Whenever a
 * DeploymentRuleManagementViewModel becomes the data context, the view listens to its property
 * notifications. Each change of SelectedRule unmerges the current ribbon. The view then waits for
 * the new rule's view to be attached, and SelectedRuleOnViewAttached merges that view's ribbon.
 */
using System.ComponentModel;
using System.Windows;
using Caliburn.Micro;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.DeploymentRuleTemplates
{
    public partial class DeploymentRuleManagementView
    {
        public DeploymentRuleManagementView()
        {
            InitializeComponent();
            // A data context of any other type is ignored, so the ribbon then never follows the
            // selection.
            DataContextChanged += delegate (object sender, DependencyPropertyChangedEventArgs args)
            {
                if (args.NewValue is DeploymentRuleManagementViewModel viewModel)
                {
                    viewModel.PropertyChanged += ViewModelOnPropertyChanged;
                }
            };
        }

        private DeploymentRuleViewModel SelectedRule => (DataContext as DeploymentRuleManagementViewModel)?.SelectedRule;

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName != nameof(DeploymentRuleManagementViewModel.SelectedRule))
            {
                return;
            }

            // Unmerging comes first so that the previous rule's ribbon is gone before another is
            // merged. A cleared selection (null) then leaves no ribbon merged.
            RibbonControl.UnMerge();
            if (SelectedRule != null)
            {
                // The merge is deferred until the rule raises ViewAttached, because its view is
                // only read inside that handler.
                SelectedRule.ViewAttached += SelectedRuleOnViewAttached;
            }
        }

        /// <summary>
        /// Unsubscribes the rule that raised the event, so each selection merges only once. The
        /// ribbon is merged only for the rule still selected, when its view offers a non-null one.
        /// </summary>
        private void SelectedRuleOnViewAttached(object o, ViewAttachedEventArgs viewAttachedEventArgs)
        {
            var rule = (DeploymentRuleViewModel)o;
            rule.ViewAttached -= SelectedRuleOnViewAttached;
            if (rule == SelectedRule && rule.GetView() is IHaveRibbonToMerge content && content.Ribbon != null)
            {
                RibbonControl.Merge(content.Ribbon);
            }
        }
    }
}
