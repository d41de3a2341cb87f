/*
 * Creates and configures the windows that Caliburn.Micro opens for view models, tracks the ones
 * still open, and hooks each generated window's native message loop so a maximized window fits its
 * monitor's work area. EnsureWindow either wraps a non-window view in a styled ribbon window or
 * reuses a view that already is a Window. It then assigns an owner to dialogs, activates the
 * window and records it in _openDialogs until the window raises Closed. For generated windows,
 * SourceInitialized installs WindowProc once a native handle exists. WindowProc hands one message
 * to WmGetMinMaxInfo, which rewrites the maximize position and size in the structure that lParam
 * points to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Caliburn.Micro;
using DevExpress.Xpf.Ribbon;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Views.Shell;
using Newtonsoft.Json;
using Application = System.Windows.Application;
using SizeToContent = System.Windows.SizeToContent;
using WindowStartupLocation = System.Windows.WindowStartupLocation;

namespace DocuBoard.WPF.Implementations
{
    public class DocuBoardWindowManager : WindowManager
    {
        /// <summary>
        /// Reads locally stored general settings; it is consulted only when the main shell view is
        /// being wrapped.
        /// </summary>
        private readonly ILocalInformationStorageService _localInformationStorageService;

        public DocuBoardWindowManager(ILocalInformationStorageService LocalInformationStorageService)
        {
            _openDialogs = new List<Window>();
            _localInformationStorageService = LocalInformationStorageService;
        }
        
		/// <summary>
		/// Windows that went through EnsureWindow and have not yet raised Closed, in opening order,
		/// dialogs or not; MessageManager uses the last entry as the owner of its message boxes.
		/// </summary>
		public List<Window> _openDialogs { get; }

        /// <summary>
        /// Called by Caliburn.Micro for each window it opens; view may already be a Window or may
        /// only be the content for one.
        /// </summary>
        protected override Window EnsureWindow(object model, object view, bool isDialog)
        {
            var window = view as Window;
            if (window == null)
            {
                // Non-window views get a ribbon window that sizes itself to its content and
                // carries the product icon and border brushes.
                window = new DXRibbonWindow
                {
                    UseLayoutRounding = true,
                    SnapsToDevicePixels = true,
                    Content = view,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    Icon = new BitmapImage(ProductBrandingConfig.ProductBranding.ProductIcon),
                    BorderEffect = DevExpress.Xpf.Core.BorderEffect.None,
                    BorderEffectActiveColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 158, 226)),
                    BorderEffectInactiveColor = new SolidColorBrush(System.Windows.Media.Colors.Gray)
                };

				// Only the main shell honours OpenInFullScreen; any value other than true leaves
				// the normal window state.
				if (window.Content is MainShellView)
				{
					var config = _localInformationStorageService
						.LoadLocalInformation<DataObjects.Entities.DocuBoardGeneralSettings>();

					if (config.OpenInFullScreen == true)
					{
                        window.WindowState = WindowState.Maximized;
                    }
                }

                // A fresh dictionary is loaded from the pack URI for each generated window, and
                // only its AppWindow style is taken from it.
                var resourceMainDict = new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/DocuBoard.WPF;component/Resources/MyStyles.xaml",
                                     UriKind.RelativeOrAbsolute)
                };
               
                // The hook needs the native handle, which exists only from SourceInitialized
                // onward, so it cannot be added here directly.
                window.SourceInitialized += Win_SourceInitialized;
                window.Style = (Style)resourceMainDict["AppWindow"];

                window.SetValue(Caliburn.Micro.View.IsGeneratedProperty, true);
                // Dialogs with an inferable owner open centred on that owner; every other
                // generated window opens centred on the screen.
                var owner = InferOwnerOf(window);
                if (owner != null && isDialog)
                {
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    window.Owner = owner;
                }
                else
                {
			        window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
            }
            else
            {
                // Views that are already windows keep their own startup location; only dialogs get
                // an owner here.
                var owner = InferOwnerOf(window);
                if (owner != null && isDialog)
                {
                    window.Owner = owner;
                }
            }

            // This runs for both branches, so a dialog's owner is inferred and assigned once more
            // after the branch above.
            if (isDialog)
            {
                var owner = InferOwnerOf(window);
                if (owner != null)
                {
                    window.Owner = owner;
                }
            }
            
	        // Activation goes through the application dispatcher so that it runs on the UI thread,
	        // even when EnsureWindow is reached from another thread.
	        Application.Current.Dispatcher.Invoke(() =>
		        window.Activate()
		    );
            _openDialogs.Add(window);
            // Removing the window on Closed keeps _openDialogs limited to live windows, so
            // LastOrDefault in MessageManager never returns a closed owner.
            window.Closed += (sender, args) => { _openDialogs.Remove(sender as Window); };

            return window;
        }

        /// <summary>
        /// Attaches WindowProc to the window's HwndSource; senders that are not a Window are
        /// ignored, and a null source skips the hook.
        /// </summary>
        private static void Win_SourceInitialized(object sender, EventArgs e)
        {
            if (sender is not Window window)
                return;

            IntPtr handle = new WindowInteropHelper(window).Handle;
            HwndSource src = HwndSource.FromHwnd(handle);
            src?.AddHook(WindowProc);
        }

        private static IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only one message code is intercepted; handled stays false so default processing
            // still runs with the edited structure, and every message returns zero.
            switch (msg)
            {
                case 0x0024:
                    WmGetMinMaxInfo(hwnd, lParam);
                    handled = false;
                    break;
            }

            return (IntPtr)0;
        }

        /// <summary>
        /// Reads the structure at lParam, replaces its maximize position and size from the monitor
        /// that holds hwnd, and writes it back in place.
        /// </summary>
        private static void WmGetMinMaxInfo(System.IntPtr hwnd, System.IntPtr lParam)
        {
            MINMAXINFO mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

            // Adjust the maximized size and position to fit the work area of the correct monitor
            System.Windows.Forms.Screen currentScreen = System.Windows.Forms.Screen.FromHandle(hwnd);
            Rectangle workingArea = currentScreen.WorkingArea;
            Rectangle monitorArea = currentScreen.Bounds;

            // The position is relative to the monitor, so a 60 px taskbar on the left edge gives x
            // = 60, while a secondary monitor at Left 1920 with an unreduced area gives x = 0.
            mmi.ptMaxPosition.x = Math.Abs(workingArea.Left - monitorArea.Left);
            mmi.ptMaxPosition.y = Math.Abs(workingArea.Top - monitorArea.Top);
            // Example: Bounds of 1920x1080 at the origin with a 40 px taskbar at the bottom give a
            // WorkingArea of 1920x1040, so the maximize position is (0,0) and the size is
            // 1920x1040.
            mmi.ptMaxSize.x = Math.Abs(workingArea.Right - workingArea.Left);
            mmi.ptMaxSize.y = Math.Abs(workingArea.Bottom - workingArea.Top);

            // The edited copy is written back over the same native memory so that the system reads
            // the adjusted values.
            Marshal.StructureToPtr(mmi, lParam, true);
        }
    }
}
