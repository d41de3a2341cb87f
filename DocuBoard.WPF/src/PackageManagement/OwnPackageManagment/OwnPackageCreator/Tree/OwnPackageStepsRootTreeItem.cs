/*
 * Tree node grouping a package's steps. Initialize stores the step list, expands the node and
 * calls GenerateSortOrder, which numbers the steps and builds one child node per step.
 * GenerateSortOrder has to be called again after the list is reordered or changed, so the steps
 * are renumbered and the children rebuilt.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.Tree
{
    public class OwnPackageStepsRootTreeItem : TreeItemViewModel
    {
        #region fields

        private List<OwnPackageStepViewModel> _stepList;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the step list.
        /// </summary>
        /// <value>
        /// The step list.
        /// </value>
        public List<OwnPackageStepViewModel> StepList
        {
            get => _stepList;
            set => Set(ref _stepList, value);
        }


        public override string DisplayText => LocalizedStrings.OwnPackageStepsRootTreeItem_Schritte;

        #endregion


        #region constructor

        public OwnPackageStepsRootTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.ItPlannerWorkStep);

        }

        #endregion

        #region functions

        public void Initialize(List<OwnPackageStepViewModel> stepList)
        {
            StepList = stepList;
            IsExpanded = true;

            GenerateSortOrder();
        }

        /// <summary>
        /// Renumbers from 1 in list order and rebuilds all children from scratch: for steps A, B, C
        /// it sets StepOrder to 1, 2, 3 and adds three step nodes resolved from the IoC container.
        /// StepOrder is written onto the step view models themselves, so the numbering is visible
        /// outside the tree.
        /// </summary>
        public void GenerateSortOrder()
        {
            Children.Clear();

            int i = 1;
            foreach (OwnPackageStepViewModel step in StepList.EmptyIfNull())
            {
                step.StepOrder = i;
                OwnPackageStepTreeItem rootTreeItem = IoC.Get<OwnPackageStepTreeItem>();
                rootTreeItem.Initialize(step);

                Children.Add(rootTreeItem);
                i++;
            }
        }

        #endregion
    }
}
