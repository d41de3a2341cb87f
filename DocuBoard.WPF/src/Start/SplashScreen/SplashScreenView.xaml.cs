/*
 * Splash window for DevExpress that plays its storyboard before it closes, whether it is closed
 * through ISplashScreen or directly, and exposes its view model from DataContext.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace DocuBoard.WPF.Views.Start.SplashScreen
{
    /// <summary>
    /// Interaction logic for SplashScreenView.xaml
    /// </summary>
    public partial class SplashScreenView : Window, DevExpress.Xpf.Core.ISplashScreen
    {
        public SplashScreenView()
        {
            InitializeComponent();
            board.Completed += OnAnimationCompleted;
        }

        public SplashScreenViewModel ViewModel => (SplashScreenViewModel)DataContext;

        /// <summary>
        /// Closing also starts the storyboard, so the animation runs whatever triggers the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            CloseSplashScreen();
            base.OnClosing(e);
        }
        public void Progress(double value) { }

        public void CloseSplashScreen()
        {
            board.Begin(this);
        }

        public void SetProgressState(bool isIndeterminate) { }

        /// <summary>
        /// The handler is removed before Close because Close runs OnClosing again and restarts the
        /// board; without this, each completion would close and replay it again.
        /// </summary>
        private void OnAnimationCompleted(object sender, EventArgs e)
        {
            board.Completed -= OnAnimationCompleted;
            Close();
        }
    }
}
