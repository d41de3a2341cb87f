/*
 * Watches the Content of a ContentControl and, after each change, adds a "Modul" group with a
 * "Schließen" button bound to the given command to the first ribbon page of a RibbonControl found
 * among its visual children. Create builds the helper and starts listening, and Dispose stops
 * listening. The handler retries for a short time because the new content's RibbonControl may not
 * be in the visual tree yet. An attached flag on the RibbonControl marks it as handled, so each
 * ribbon gets at most one added group.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Bradefen.Controls.Behaviors;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Ribbon;
using System.Threading.Tasks;
using System;

namespace Bradefen.Controls.Helper
{
    public class ContentControlRibbonControlAddCloseButtonHelper : DependencyObject, IDisposable
    {
        /// <summary>
        /// Attached flag, false by default. It is set on the RibbonControl itself, so a later
        /// content change that shows the same ribbon does not add a second group.
        /// </summary>
        public static readonly DependencyProperty AlreadyAddedCloseButtonDependencyProperty = DependencyProperty.RegisterAttached("AlreadyAddedCloseButton", typeof(bool), typeof(ContentControlRibbonControlAddCloseButtonHelper), new PropertyMetadata(false));

        private readonly ICommand _closeCommand;
        private readonly ContentControl _contentControl;

        /// <summary>
        /// Created in Start and disposed in Stop, so it is null until Create has run.
        /// </summary>
        private PropertyChangeNotifier _propertyChangedListener;

        public static bool GetAlreadyAddedCloseButton(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(AlreadyAddedCloseButtonDependencyProperty);
        }

        public static void SetAlreadyAddedCloseButton(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(AlreadyAddedCloseButtonDependencyProperty, value);
        }

        /// <summary>
        /// Private, so instances only come from Create, which also starts listening.
        /// </summary>
        private ContentControlRibbonControlAddCloseButtonHelper(ICommand closeCommand, ContentControl contentControl)
        {
            _closeCommand = closeCommand;
            _contentControl = contentControl;
        }

        public static ContentControlRibbonControlAddCloseButtonHelper Create(ICommand closeCommand, ContentControl contentControl)
        {
            var contentControlRibbonControlAddCloseButtonHelper = new ContentControlRibbonControlAddCloseButtonHelper(closeCommand, contentControl);
            contentControlRibbonControlAddCloseButtonHelper.Start();
            return contentControlRibbonControlAddCloseButtonHelper;
        }

        private void Start()
        {
            _propertyChangedListener = new PropertyChangeNotifier(_contentControl, ContentControl.ContentProperty);
            _propertyChangedListener.ValueChanged += OnContentControlContentPropertyChanged;
        }

        private void Stop()
        {
            _propertyChangedListener.ValueChanged -= OnContentControlContentPropertyChanged;
            _propertyChangedListener.Dispose();
        }

        private async void OnContentControlContentPropertyChanged(object sender, EventArgs eventArgs)
        {
            // Polls up to ten times, 10 ms apart, which gives the visual tree about 100 ms to
            // produce a RibbonControl. If none appears by then, it gives up without reporting
            // anything.
            for (var i = 0; i < 10; i++)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(10));

                // The continuation after the await may not run on the control's thread, so the
                // attempt is marshalled through the Dispatcher when needed.
                bool closeButtonAdded = _contentControl.Dispatcher.CheckAccess()
                ? TryAddCloseButton()
                : _contentControl.Dispatcher.Invoke(TryAddCloseButton);
                if (closeButtonAdded)
                {
                    break;
                }
            }
        }

        private bool TryAddCloseButton()
        {
            // Returning false when no RibbonControl is found yet lets the polling loop try again.
            var ribbonControl = _contentControl.VisualChildren(false).OfType<RibbonControl>().FirstOrDefault();
            if (ribbonControl == null)
            {
                return false;
            }

            // Returns true so the polling loop stops for a ribbon that has already been handled.
            if (GetAlreadyAddedCloseButton(ribbonControl))
            {
                return true;
            }

            // If the ribbon has no categories, nothing is added, but the flag is still set below,
            // so this ribbon is never tried again. A category without pages makes First() throw.
            var category = ribbonControl.ActualCategories.FirstOrDefault();
            if (category != null)
            {
                var groups = category.Pages.First().Groups;
                var ribbonPageGroup = new RibbonPageGroup() { Caption = "Modul" };
                ribbonPageGroup.Items.Add(new DevExpress.Xpf.Bars.BarButtonItem
                {
                    Command = _closeCommand,
                    Content = "Schließen",
                    Glyph = new BitmapImage(new System.Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Close.png")),
                    LargeGlyph = new BitmapImage(new System.Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Close.png"))
                });
                groups.Add(ribbonPageGroup);
            }

            SetAlreadyAddedCloseButton(ribbonControl, true);
            return true;
        }

        /// <summary>
        /// Only detaches the listener; any group already added stays in the ribbon.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
    }
}
