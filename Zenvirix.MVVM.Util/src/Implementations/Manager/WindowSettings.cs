using System.Collections.Generic;
using System.Windows;

namespace Zenvirix.MVVM.Util.Implementations.Manager
{
    /// <summary>
    /// Settings handed to the window manager when a view model is shown in a window. Each entry is
    /// the name of a window property and the value it gets, so the window manager can apply the
    /// entries one by one.
    /// </summary>
    public class WindowSettings : Dictionary<string, object>
    {
        #region Methods

        public static WindowSettings WithSize(double width, double height, double minimumScreenWidth, double minimumScreenHeight) => WithSize(width, height, (double?)minimumScreenWidth, minimumScreenHeight);

        /// <summary>
        /// Creates settings that open the window with the given size. The minimum size is set only
        /// when it is given.
        /// </summary>
        /// <param name="width">The width the window opens with.</param>
        /// <param name="height">The height the window opens with.</param>
        /// <param name="minWidth">The smallest width the window can be resized to.</param>
        /// <param name="minHeight">The smallest height the window can be resized to.</param>
        /// <returns>WindowSettings.</returns>
        public static WindowSettings WithSize(double width, double height, double? minWidth = null, double? minHeight = null)
        {
            var settings = new WindowSettings
            {
                [nameof(Window.Width)] = width,
                [nameof(Window.Height)] = height
            };

            if (minWidth != null)
                settings[nameof(Window.MinWidth)] = minWidth.Value;

            if (minHeight != null)
                settings[nameof(Window.MinHeight)] = minHeight.Value;

            return settings;
        }

        /// <summary>
        /// Sets the largest size the window can be resized to.
        /// </summary>
        /// <param name="maxWidth">The largest width.</param>
        /// <param name="maxHeight">The largest height.</param>
        /// <returns>The same settings, for chaining.</returns>
        public WindowSettings MaxSize(double maxWidth, double maxHeight)
        {
            this[nameof(Window.MaxWidth)] = maxWidth;
            this[nameof(Window.MaxHeight)] = maxHeight;
            return this;
        }

        /// <summary>
        /// The window cannot be resized.
        /// </summary>
        /// <returns>The same settings, for chaining.</returns>
        public WindowSettings NoResize()
        {
            this[nameof(Window.ResizeMode)] = ResizeMode.NoResize;
            return this;
        }

        /// <summary>
        /// The window can be resized.
        /// </summary>
        /// <returns>The same settings, for chaining.</returns>
        public WindowSettings Resize()
        {
            this[nameof(Window.ResizeMode)] = ResizeMode.CanResize;
            return this;
        }

        #endregion Methods
    }
}
