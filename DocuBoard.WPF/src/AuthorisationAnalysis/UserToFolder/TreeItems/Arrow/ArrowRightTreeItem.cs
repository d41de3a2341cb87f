/*
 * A tree item that shows only a blue right-arrow image. The permission-way view model inserts it
 * between the steps of a chain.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.Arrow
{
  public class ArrowRightTreeItem : TreeItemViewModel
  {
    public ArrowRightTreeItem(IEventAggregator eventAggregator) : base(eventAggregator)
    {
      Image = new BitmapImage(ResourceLinks.BlueArrowRight);
    }

    /// <summary>
    /// Never assigned, so the text stays null and only the image is shown.
    /// </summary>
    public override string DisplayText { get; }
  }
}
