using Caliburn.Micro;
using DocuBoard.WPF.Implementations;
using System.Dynamic;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Extensions
{
    public static class IWindowManagerExtensions
    {
        #region Dialog

        /// <summary>
        /// Shows a dialog.
        /// </summary>
        /// <param name="rootModel">The view model.</param>
        /// <param name="context">An abstracted view location context.</param>
        /// <param name="sizeToContent">A representation of the way in which the window sizes to content.</param>
        /// <returns>The dialog result.</returns>
        public static Task<bool?> ShowDialogAsync(this IWindowManager windowManager, object rootModel, object context, ResizeMode resizeMode, SizeToContent sizeToContent)
        {
            // Caliburn.Micro copies each settings entry onto the window's property of the same
            // name. ExpandoObject implements IDictionary<string, object>, so every key here must
            // match a WPF Window property name exactly.
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = resizeMode;
            settings.SizeToContent = sizeToContent;
            // Because settings is dynamic, this call is bound at runtime to the window manager's
            // own overload that takes the settings dictionary, not back to this extension.
            return windowManager.ShowDialogAsync(rootModel, context, settings);
        }

        /// <summary>
        /// Shows a dialog.
        /// </summary>
        /// <param name="rootModel">The view model.</param>
        /// <param name="context">An abstracted view location context.</param>
        /// <param name="minWidth">The window's minimum width</param>
        /// <param name="minHeight">The window's minimum height</param>
        /// <returns>The dialog result.</returns>
        public static Task<bool?> ShowDialogAsync(this IWindowManager windowManager, object rootModel, object context, ResizeMode resizeMode, int minWidth, int minHeight)
        {
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = resizeMode;
            settings.MinWidth = minWidth;
            settings.MinHeight = minHeight;
            // Manual sizing lets the explicit Width and Height below decide the start size. The
            // window opens at exactly its minimum size, so minWidth 400 and minHeight 300 open a
            // 400 by 300 window.
            settings.SizeToContent = SizeToContent.Manual;
            settings.Width = minWidth;
            settings.Height = minHeight;
            return windowManager.ShowDialogAsync(rootModel, context, settings);
        }

        /// <summary>
        /// Shows a dialog.
        /// </summary>
        /// <param name="rootModel">The view model.</param>
        /// <param name="context">An abstracted view location context.</param>
        /// <param name="minWidth">The window's minimum width</param>
        /// <param name="minHeight">The window's minimum height</param>
        /// <param name="maxWidth">The window's maximum width</param>
        /// <param name="maxHeight">The window's maximum height</param>
        /// <returns>The dialog result.</returns>
        public static Task<bool?> ShowDialogAsync(this IWindowManager windowManager, object rootModel, object context, ResizeMode resizeMode, int minWidth, int minHeight, int maxWidth, int maxHeight)
        {
            // If a maximum is smaller than its minimum, WPF lets the minimum win. With minWidth
            // 500 and maxWidth 300, the window stays 500 wide.
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = resizeMode;
            settings.MinWidth = minWidth;
            settings.MinHeight = minHeight;
            settings.MaxWidth = maxWidth;
            settings.MaxHeight = maxHeight;
            settings.SizeToContent = SizeToContent.Manual;
            settings.Width = minWidth;
            settings.Height = minHeight;
            return windowManager.ShowDialogAsync(rootModel, context, settings);
        }

        /// <summary>
        /// Shows a dialog at the given start size and maximum size; a size left null stays as the
        /// window decides it.
        /// </summary>
        /// <returns>The dialog result.</returns>
        public static Task<bool?> ShowDialogAsync(this IWindowManager windowManager, object rootModel, object context = null, ResizeMode resizeMode = ResizeMode.CanResize,
            double? width = null, double? height = null, double? maxWidth = null, double? maxHeight = null)
        {
            var settings = new System.Collections.Generic.Dictionary<string, object> { { nameof(Window.ResizeMode), resizeMode } };
            if (width != null || height != null)
                settings[nameof(Window.SizeToContent)] = SizeToContent.Manual;
            if (width != null)
                settings[nameof(Window.Width)] = width.Value;
            if (height != null)
                settings[nameof(Window.Height)] = height.Value;
            if (maxWidth != null)
                settings[nameof(Window.MaxWidth)] = maxWidth.Value;
            if (maxHeight != null)
                settings[nameof(Window.MaxHeight)] = maxHeight.Value;
            return windowManager.ShowDialogAsync(rootModel, context, settings);
        }

        /// <summary>
        /// Shows a window.
        /// </summary>
        /// <param name="rootModel">The view model.</param>
        /// <param name="context">An abstracted view location context.</param>
        /// <param name="minWidth">The window's minimum width</param>
        /// <param name="minHeight">The window's minimum height</param>
        /// <returns>A task that completes when the window is shown.</returns>
        public static Task ShowWindowAsync(this IWindowManager windowManager, object rootModel, object context, ResizeMode resizeMode, int minWidth, int minHeight)
        {
            // No Width or Height is set here, so the start size comes from the view or window
            // defaults. Only the lower bounds are enforced.
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = resizeMode;
            settings.MinWidth = minWidth;
            settings.MinHeight = minHeight;
            settings.SizeToContent = SizeToContent.Manual;
            return windowManager.ShowWindowAsync(rootModel, context, settings);
        }
        #endregion

        #region River

        /// <summary>
        /// The window is opened with the size and resize settings stored on the view model, not
        /// with values passed by the caller.
        /// </summary>
        public static Task ShowRiverWindowAsync(this IWindowManager windowManager, RiverViewModel viewModel, object context = null)
        {
            return windowManager.ShowWindowAsync(viewModel, context, viewModel.WindowSettings);
        }

        public static Task<bool?> ShowRiverDialogAsync(this IWindowManager windowManager, RiverViewModel viewModel, object context = null)
        {
            return windowManager.ShowDialogAsync(viewModel, context, viewModel.WindowSettings);
        }

        #endregion

    }
}
