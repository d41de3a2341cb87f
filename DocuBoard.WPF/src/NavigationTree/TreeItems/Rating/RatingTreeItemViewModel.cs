/*
 * Tree node for one device rating, set by Initialize. It shows the rating as its date and caption
 * and opens it in a RatingViewModel.
 */
#region

using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.RatingView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

#endregion

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Rating;

public class RatingTreeItemViewModel : TreeItemViewModel
{
    public RatingTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Favorit);
    }


    /// <summary>
    /// Uses the current culture's short date format, followed by a colon and the caption, so Rating
    /// must already be set.
    /// </summary>
    public override string DisplayText => $"{Rating.RatingDate.ToShortDateString()}: {Rating.Caption}";

    public AssetManagementDeviceRatingDTO Rating { get; set; }

    public override object ContentViewModel
    {
        get
        {
            // Each access resolves and initializes a RatingViewModel again, and nothing is cached.
            var viewModel = IoC.Get<RatingViewModel>();
            viewModel.Initialize(Rating);
            return viewModel;
        }
    }


    public void Initialize(AssetManagementDeviceRatingDTO rating)
    {
        Rating = rating;
    }
}
