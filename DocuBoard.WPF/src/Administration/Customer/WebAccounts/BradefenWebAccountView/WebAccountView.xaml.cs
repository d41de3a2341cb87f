using DevExpress.Xpf.Ribbon;
using System.Windows.Controls;
using System.Windows;
using System;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts.BradefenWebAccountView
{
    public partial class WebAccountView : UserControl
    {
        #region Propertys / Klassenvariablen

        public WebAccountViewModel ViewModel
        {
            get
            {
                return DataContext as WebAccountViewModel;
            }
        }

        #endregion

        #region  Eventhandler

        /// <summary>
        /// Toggles the filter: empty shows only inactive or changed rows, any existing filter
        /// clears it.
        /// </summary>
        private void ViewModel_ShowInactiveEvent(object sender, EventArgs e)
        {
            WebAccountsGridControl.FilterString = string.IsNullOrWhiteSpace(WebAccountsGridControl.FilterString) ? "[IsActive] == False || [HasChanges] == True" : null;
        }

        /// <summary>
        /// Beim wechseln des DataContext müssen die Events neu gesetzt werden. Man hat eine einzige ohne Rücksicht auf den DataContext.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Removing before adding keeps exactly one subscription when the same view model is
            // set again. ViewModel is null if the new DataContext is not a WebAccountViewModel,
            // and nothing is subscribed then.
            if (ViewModel == null)
                return;
            ViewModel.ShowInactiveEvent -= ViewModel_ShowInactiveEvent;
            ViewModel.ShowInactiveEvent += ViewModel_ShowInactiveEvent;
        }

        #endregion

        #region Constructor

        public WebAccountView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
