/*
 * Tree node collecting the ratings of one object. Initialize stores the object's I3D and kind, and
 * LoadData queries the rating service with both and adds a RatingTreeItemViewModel for each
 * returned rating. Initialize must run before LoadData, otherwise the request is sent with default
 * values.
 */
#region

using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;

#endregion

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Rating;

public class RootTreeItemViewModelRating : TreeItemViewModel
{
    private readonly IAssetManagementDeviceRatingService _ratingService;

    public RootTreeItemViewModelRating(IEventAggregator eventAggregator, IAssetManagementDeviceRatingService ratingService) : base(eventAggregator)
    {
        _ratingService = ratingService;
        Image = new BitmapImage(ResourceLinks.Favorit);
    }

    public override string DisplayText => LocalizedStrings.RatingView_Bewertung;


    public int ObjectI3D { get; private set; }


    public BradefenObjectKindNumeric ObjectKindNumeric { get; private set; }


    public void Initialize(int objectI3D, BradefenObjectKindNumeric kind)
    {
        ObjectI3D = objectI3D;
        ObjectKindNumeric = kind;
    }

    public override async Task LoadData()
    {
        var result = await _ratingService.LoadAssetManagementDeviceRatingByFilter(new LoadAssetManagementDeviceRatingRequest
            { I3D = ObjectI3D, ObjectKind = ObjectKindNumeric });
        // On error the message is shown through IMessageManager and no children are added.
        if (result.IsError)
        {
            IoC.Get<IMessageManager>().ShowError(result.Message, LocalizedStrings.Error);
            return;
        }

        // Children are not cleared first, so each call adds the returned ratings to the items
        // already present.
        foreach (var rating in result.Data)
        {
            var treeItem = IoC.Get<RatingTreeItemViewModel>();
            treeItem.Initialize(rating);
            Children.Add(treeItem);
        }
    }
}
