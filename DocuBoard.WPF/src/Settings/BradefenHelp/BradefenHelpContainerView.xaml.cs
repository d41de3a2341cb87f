/*
 * Hosts help content and merges ribbons found inside its tabs into RibbonControl. When a
 * BradefenHelpContainerViewModel becomes the data context, the view subscribes to its property
 * changes and, after a short delay, merges the ribbons under TabHelp. When the view model later
 * publishes BradefenVideosView, the ribbons under TabVideoHelp are merged. Before each merge, a
 * specific button is looked up by its captions and its command is run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Ribbon;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Settings.BradefenHelp
{
    /// <summary>
    /// Interaktionslogik für BradefenHelpContainerView.xaml
    /// </summary>
    public partial class BradefenHelpContainerView : UserControl
    {
        public BradefenHelpContainerView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (DataContext != null && DataContext is BradefenHelpContainerViewModel)
            {
                // Removing the handler before adding it keeps a single subscription when the same
                // view model is set as data context again.
                ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
                ViewModel.PropertyChanged += ViewModelOnPropertyChanged;

                // Started without awaiting, so the handler returns while the merge waits for its
                // delay.
                MergeTabHelp().Forget();
            }
        }

        private async Task MergeTabHelp()
        {
            // Waits 50 ms before searching, so content created after the data context change can
            // be found among the visual children.
            await Task.Delay(TimeSpan.FromMilliseconds(50));
            TryMergeRibbons(TabHelp);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(BradefenHelpContainerViewModel.BradefenVideosView))
            {
                TryMergeRibbons(TabVideoHelp);
            }
        }

        public BradefenHelpContainerViewModel ViewModel => (BradefenHelpContainerViewModel)DataContext;

        /// <summary>
        /// Each RibbonControl found below the given element is first searched for the button and
        /// then merged; if none are found, nothing happens.
        /// </summary>
        private void TryMergeRibbons(DependencyObject dependencyObject)
        {
            var foundRibbonControls = dependencyObject.VisualChildren(false).OfType<RibbonControl>();

            foreach (var foundRibbonControl in foundRibbonControls)
            {
                TryFindAndPressRefreshButton(foundRibbonControl);
                RibbonControl.Merge(foundRibbonControl);
            }
        }

        /// <summary>
        /// Walks category, page, group and button by exact caption match, taking the first match at
        /// each level; a missing level ends the search silently. The captions are fixed German
        /// literals, so the button is found only when the ribbon shows exactly those texts.
        /// </summary>
        private void TryFindAndPressRefreshButton(RibbonControl foundRibbonControl)
        {
            var content = foundRibbonControl.ActualCategories.FirstOrDefault(x => x.Caption == "Bradefen");
            if (content == null)
            {
                return;
            }
            
            var home = content.ActualPages.FirstOrDefault(x => (string)x.Caption == "Hilfe");
            if (home == null)
            {
                return;
            }
            
            var view = home.ActualGroups.FirstOrDefault(x => x.Caption == "Hilfe");
            if (view == null)
            {
                return;
            }
            
            var reload = view.ItemLinks.Where(x => x is BarButtonItemLink).Cast<BarButtonItemLink>().FirstOrDefault(x => (string)x.ActualContent == "Werkzeugtips anzeigen");
            if (reload == null)
            {
                return;
            }
            
            // Runs the button's command with a null parameter; a button without a command does
            // nothing.
            reload.Item.Command?.Execute(null);
        }
    }
}
