/*
 * Holds one device rating for display: Initialize copies a rating DTO's values into properties
 * that raise change notifications for the bound view.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;

namespace DocuBoard.WPF.Views.DataExplorer.RatingView
{
    public class RatingViewModel : Screen
    {
        private string _name;
        private string _comment;
        private int _rating;

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Comment
        {
            get => _comment;
            set => Set(ref _comment, value);
        }

        public int Rating
        {
            get => _rating;
            set => Set(ref _rating, value);
        }

        /// <summary>
        /// The DTO's Caption becomes Name, and each assignment goes through Set, so the view
        /// updates for each field.
        /// </summary>
        public void Initialize(AssetManagementDeviceRatingDTO ratingDTO)
        {
            Rating = ratingDTO.Rating;
            Comment = ratingDTO.Comment;
            Name = ratingDTO.Caption;
        }
    }
}
