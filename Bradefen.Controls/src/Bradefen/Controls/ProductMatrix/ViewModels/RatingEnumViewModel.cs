/*
 * Describes one rating value for display: its enum value, a text taken from that value, a colour
 * held both as a WPF Color and as a string, and an optional image. The constructor stores the
 * colour string first and then parses it into ColorHex. The ColorHex setter writes the string
 * back, so after construction Color holds the normalised form of the argument, not the raw text.
 */
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.ProductMatrix;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.Native;
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.ProductMatrix.ViewModels
{
    public class RatingEnumViewModel : BindableBase
    {
        private CustomerProductMatrixRatingValue _ratingEnumValue;
        public CustomerProductMatrixRatingValue RatingEnumValue
        {
            get { return _ratingEnumValue; }
            set {  SetProperty(ref _ratingEnumValue, value, nameof(RatingEnumValue)); }
        }

        private string _ratingEnumDisplayText;
        public string RatingEnumDisplayText
        {
            get { return _ratingEnumDisplayText; }
            set { SetProperty(ref _ratingEnumDisplayText, value, nameof(RatingEnumDisplayText)); }
        }

        private Color _colorHex;

        public Color ColorHex
        {
            get { 
                return _colorHex;
            }
            set { 
                SetProperty(ref _colorHex, value, nameof(ColorHex));
                // This line runs on every set, even when the value is unchanged. It replaces Color
                // with Color.ToString() in #AARRGGBB form, so "#FF0000" becomes "#FFFF0000".
                Color = ColorHex.ToString();
            }
        }

        private string _color;

        public string Color
        {
            get { return _color; }
            set { SetProperty(ref _color, value, nameof(Color)); }
        }

        private ImageSource _displayedImage;

        public ImageSource DisplayedImage
        {
            get { return _displayedImage; }
            set { SetProperty(ref _displayedImage, value, nameof(DisplayedImage)); }
        }

        /// <summary>
        /// The colour string must be one that ColorConverter can parse, such as a hex code or a
        /// named colour, or construction throws. Without an image Uri, DisplayedImage stays null.
        /// </summary>
        public RatingEnumViewModel(CustomerProductMatrixRatingValue ratingEnum, string colorHex, Uri displayedImage = null)
        {
            if (displayedImage != null)
            {
                DisplayedImage = new BitmapImage(displayedImage);
            }
            RatingEnumValue = ratingEnum;
            RatingEnumDisplayText = RatingEnumValue.GetDescription();
            Color = colorHex;
            // The cast assumes the converter returns a Color. Parsing after the assignment above
            // means Color is then overwritten with its normalised text.
            ColorHex = (Color)ColorConverter.ConvertFromString(Color);
        }
    }
}
