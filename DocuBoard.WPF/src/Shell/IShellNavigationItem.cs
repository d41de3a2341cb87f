using System;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Shell
{
    /// <summary>
    /// One module tab of the main shell.
    /// </summary>
    public interface IShellNavigationItem
    {
        string Title { get; }

        ShellSelectedTab TabType { get; }

        bool IsSelected { get; set; }

        /// <summary>
        /// A tab that is not enabled cannot be selected.
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Set once the tab ran Initialize; cleared to initialize it again after an instance switch.
        /// </summary>
        bool Initialized { get; set; }

        /// <summary>
        /// Runs on the tab's first selection; the action closes the main window back to the
        /// start dashboard.
        /// </summary>
        void Initialize(Action showHomeScreen);

        /// <summary>
        /// Checks the user's right for the module again and sets IsEnabled from it.
        /// </summary>
        Task RefreshModuleRightsAsync();
    }
}
