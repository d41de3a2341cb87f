/*
 * Keeps a chat message list's scroll position steady as new messages arrive and older pages load.
 * Once the view model's message collection reports it is reloaded, the view scrolls to the bottom
 * and subscribes to the collection's before and after events and to scrolling. Each "adding"
 * handler saves scroll state that the matching "added" handler reads. A new message keeps the view
 * at the bottom only if it was already there, and a loaded page restores the offset so visible
 * content does not jump. Scrolling to the top loads the next page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.Chat
{
    public partial class ChatView : UserControl
    {
        /// <summary>
        /// Set in NewMessageAdding and read in NewMessageAdded, so the collection must raise those
        /// two events in that order.
        /// </summary>
        private bool _wasAtBottomBeforeMessageAdded;
        /// <summary>
        /// Offset and scrollable height saved in NextPageAdding and used once the new page has been
        /// laid out.
        /// </summary>
        private double _verticalOffsetBeforeNextPageLoaded;
        private double _scrollableHeightBeforeNextPageLoaded;
        public ChatViewModel ViewModel => DataContext as ChatViewModel;
        public ChatView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // If the collection has already reloaded, subscribe now; otherwise wait for Reloaded.
            // Removing the handler before adding it means a repeated DataContext change leaves
            // only one subscription.
            if (ViewModel.Messages.IsReloaded)
            {
                AttachToEventsAfterLoaded();
            }
            else
            {
                ViewModel.Messages.Reloaded -= ViewModelOnReloaded;
                ViewModel.Messages.Reloaded += ViewModelOnReloaded;
            }
        }

        private void ViewModelOnReloaded(object sender, System.EventArgs e)
        {
            AttachToEventsAfterLoaded();
        }

        private void AttachToEventsAfterLoaded()
        {
            ScrollViewer.ScrollToBottom();

            ViewModel.Messages.NewMessageAdding -= ViewModelOnNewMessageAdding;
            ViewModel.Messages.NewMessageAdding += ViewModelOnNewMessageAdding;

            ViewModel.Messages.NewMessageAdded -= ViewModelOnNewMessageAdded;
            ViewModel.Messages.NewMessageAdded += ViewModelOnNewMessageAdded;

            ViewModel.Messages.NextPageAdding -= ViewModelOnNextPageAdding;
            ViewModel.Messages.NextPageAdding += ViewModelOnNextPageAdding;

            ViewModel.Messages.NextPageAdded -= ViewModelOnNextPageAdded;
            ViewModel.Messages.NextPageAdded += ViewModelOnNextPageAdded;

            ScrollViewer.ScrollChanged -= ScrollViewerOnScrollChanged;
            ScrollViewer.ScrollChanged += ScrollViewerOnScrollChanged;
        }

        private void ViewModelOnNewMessageAdding(object sender, System.EventArgs e)
        {
            // Being within one unit of the end counts as the bottom, which allows for fractional
            // offsets. For example, with ScrollableHeight 500 and VerticalOffset 499.5 the
            // difference is 0.5, so this is true.
            _wasAtBottomBeforeMessageAdded = System.Math.Abs(ScrollViewer.ScrollableHeight - ScrollViewer.VerticalOffset) < 1;
        }

        private void ViewModelOnNewMessageAdded(object sender, System.EventArgs e)
        {
            if (_wasAtBottomBeforeMessageAdded)
            {
                ScrollViewer.ScrollToBottom();
            }
        }

        private void ScrollViewerOnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // The VerticalChange check skips ScrollChanged events raised only by extent or
            // viewport changes while already at the top. Only real scrolling to the top requests
            // another page.
            if (ScrollViewer.VerticalOffset == 0 && e.VerticalChange != 0)
            {
                ViewModel.LoadNextPageCommand.Execute(null);
            }
        }

        private void ViewModelOnNextPageAdding(object sender, System.EventArgs e)
        {
            _verticalOffsetBeforeNextPageLoaded = ScrollViewer.VerticalOffset;
            _scrollableHeightBeforeNextPageLoaded = ScrollViewer.ScrollableHeight;
        }

        private void ViewModelOnNextPageAdded(object sender, System.EventArgs e)
        {
            // Deferred to the next ScrollChanged, when ScrollableHeight includes the new items. It
            // unsubscribes itself so it runs only once per page.
            void ScrollChanged(object s, ScrollChangedEventArgs ee)
            {
                ScrollViewer.ScrollChanged -= ScrollChanged;

                // For example, with a saved offset of 0 and a saved scrollable height of 400, a
                // page that adds 300 raises ScrollableHeight to 700. heightAbove is then 300, and
                // scrolling to 300 keeps the previous top message in view.
                var heightAbove = ScrollViewer.ScrollableHeight - _scrollableHeightBeforeNextPageLoaded;
                ScrollViewer.ScrollToVerticalOffset(_verticalOffsetBeforeNextPageLoaded + heightAbove);
            }

            ScrollViewer.ScrollChanged += ScrollChanged;
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var image = sender as Image;
            var contextMenu = image.ContextMenu;

            // Setting the placement target makes the menu open at the clicked image on a left
            // click.
            contextMenu.PlacementTarget = image;
            contextMenu.IsOpen = true;
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            var templateBorder = (Border)sender;
            var dropDownImage = (Border)templateBorder.FindName(DropDownImageName);
            dropDownImage.Visibility = Visibility.Visible;
        }

        private string DropDownImageName => "DropDownImage";

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            var templateBorder = (Border)sender;
            var dropDownImage = (Border)templateBorder.FindName(DropDownImageName);
            // Hidden rather than Collapsed keeps the element's layout space, so hovering does not
            // shift the layout.
            dropDownImage.Visibility = Visibility.Hidden;
        }
    }
}
