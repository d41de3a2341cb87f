using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DistinctUpdatesOverview
{
    /// <summary>
    ///     Model for one Point in a <see cref="DevExpress.Xpf.Charts.TiledPiePointsSource" />
    /// </summary>
    public class ColoredPiePart
    {
        #region Constructor

        /// <summary>
        ///     Constructor for <see cref="ColoredPiePart" />
        /// </summary>
        /// <param name="description">Description</param>
        /// <param name="value">Value</param>
        /// <param name="color">Color for the part</param>
        public ColoredPiePart(string description, int value, string color)
        {
            Description = description;
            Value = value;
            Color = color;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Description for <see cref="ColoredPiePart" />
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///     Value for <see cref="ColoredPiePart" />
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        ///     Color for <see cref="ColoredPiePart" />
        /// </summary>
        public string Color { get; set; }

        #endregion

        #region Static

        /// <summary>
        /// Red
        /// </summary>
        public static readonly string FlatRed = LocalizedStrings.ColoredPiePart_FlatRed_FEEBB___5___;
        /// <summary>
        /// Green
        /// </summary>
        public static readonly string FlatGreen = LocalizedStrings.ColoredPiePart_FlatGreen_ACECC___0___;
        /// <summary>
        /// Yellow
        /// </summary>
        public static readonly string FlatYellow = LocalizedStrings.ColoredPiePart_FlatYellow_FFFFB___6___;
        /// <summary>
        /// Gray
        /// </summary>
        public static readonly string FlatGray = LocalizedStrings.ColoredPiePart_FlatGray_DBDBC___0___;

        #endregion
    }
}
