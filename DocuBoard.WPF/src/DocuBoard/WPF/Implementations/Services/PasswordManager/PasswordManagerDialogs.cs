using System;
using Bradefen.Controls.PasswordManager;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PasswordManager.Interfaces;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Implementations.Services.PasswordManager
{
    /// <summary>
    /// Opens the password-manager views as modal WPF windows, each with its view model as
    /// DataContext. SizeToContent.Manual makes the fixed Height and Width apply as the start size,
    /// and the grip lets the user resize from there.
    /// </summary>
    public class PasswordManagerDialogs : IPasswordManagerDialogs
    {
        /// <summary>
        /// Zeigt die Passwortgenerator-Ansicht in einem modalen Dialog an.
        /// </summary>
        /// <param name="passwordGeneratorViewModel">Das <see cref="PasswordGeneratorViewModel" />-Objekt für diese Sitzung des Passwortgenerators.</param>
        public void ShowPasswordGeneratorView(PasswordGeneratorViewModel passwordGeneratorViewModel)
        {
            var passwordGeneratorView = new Bradefen.Controls.PasswordManager.Dialogs.PasswordGeneratorView
            {
                DataContext = passwordGeneratorViewModel
            };
            var passwordGeneratorWindow = new System.Windows.Window
            {
                Content = passwordGeneratorView,
                Height = 300,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswortGenerator,
                Width = 400
            };
            // ShowDialog blocks until the window closes. There is no result to report, so none is
            // read.
            passwordGeneratorWindow.ShowDialog();
        }

        /// <summary>
        /// Zeigt die Ansicht zur Eingabe eines Bemerkungstextes für ein Protokoll in einem modalen Dialog an.
        /// </summary>
        /// <param name="logCommentViewModel">Das <see cref="LogCommentViewModel" />-Objekt für den aktuellen Dialog zur Kommentareingabe.</param>
        /// <returns><c>true</c>, wenn der Anwender die Bemerkung bestätigt hat; andernfalls <c>false</c>.</returns>
        public bool ShowLogCommentView(LogCommentViewModel logCommentViewModel)
        {
            var logCommentView = new Bradefen.Controls.PasswordManager.Dialogs.LogCommentView
            {
                DataContext = logCommentViewModel
            };
            var logCommentWindow = new System.Windows.Window
            {
                Content = logCommentView,
                Height = 150,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswordManagerDialogs_ShowLogCommentView_BemerkungEingeben,
                Width = 300
            };
            // Accept and cancel come from the view model. Setting DialogResult on a window shown
            // with ShowDialog ends the dialog, and that value becomes the return of ShowDialog.
            logCommentViewModel.AcceptDialog += (sender, eventArgs) =>
            {
                logCommentWindow.DialogResult = true;
                logCommentWindow.Close();
            };
            logCommentViewModel.CancelDialog += (sender, eventArgs) =>
            {
                logCommentWindow.DialogResult = false;
                logCommentWindow.Close();
            };
            // A null result counts as not confirmed, so callers only ever get true or false.
            return logCommentWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Zeigt die Ansicht zum Anzeigen und Verwalten einer Fernwartungsverbindung vom Typ RDP in einem modalen Dialog an.
        /// </summary>
        /// <param name="rdpViewModel">Das <see cref="RDPViewModel" />-Objekt für die entsprechende Remotesteuerungsverbindung.</param>
        /// <param name="item">Das Element, zu dem die Verbindung gehört.</param>
        /// <exception cref="System.NotSupportedException"><b>Das Element wird bei der aktuellen Version nicht mehr unterstützt.</b></exception>
        public void ShowRDPView(RDPViewModel rdpViewModel, object item)
        {
            // Always throws. Callers must not route RDP connections through this implementation.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Zeigt die Ansicht zur Verwaltung von VPN-Verbindungen in einem modalen Dialog an.
        /// </summary>
        /// <param name="vpnAccessManagementViewModel">Das <see cref="VPNAccessManagementViewModel" />-Objekt für den Dialog zur VPN-Verwaltung.</param>
        public void ShowVPNAccessManagementView(VPNAccessManagementViewModel vpnAccessManagementViewModel)
        {
            var vpnAccessManagementView = new Bradefen.Controls.PasswordManager.Dialogs.VPNAccessManagementView
            {
                DataContext = vpnAccessManagementViewModel
            };
            var vpnAccessManagementWindow = new System.Windows.Window
            {
                Content = vpnAccessManagementView,
                Height = 600,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswordManagerDialogs_ShowVPNAccessManagementView_VPNZugänge,
                Width = 800
            };
            // Management dialog without accept/cancel wiring. Changes are handled by the view
            // model itself while the window is open.
            vpnAccessManagementWindow.ShowDialog();
        }

        /// <summary>
        /// Zeigt die Ansicht zum Auswählen einer VPN-Verbindung in einem modalen Dialog an.
        /// </summary>
        /// <param name="vpnAccessSelectionViewModel">Das <see cref="VPNAccessSelectionViewModel" />-Objekt für diesen Dialog.</param>
        /// <returns><c>true</c>, wenn der Anwender die Aktion bestätigt hat; andernfalls <c>false</c>.</returns>
        public bool ShowVPNAccessSelectionView(VPNAccessSelectionViewModel vpnAccessSelectionViewModel)
        {
            var vpnAccessSelectionView = new Bradefen.Controls.PasswordManager.Dialogs.VPNAccessSelectionView
            {
                DataContext = vpnAccessSelectionViewModel
            };
            var vpnAccessSelectionWindow = new System.Windows.Window
            {
                Content = vpnAccessSelectionView,
                Height = 150,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswordManagerDialogs_ShowVPNAccessSelectionView_VPNVerbindungAuswählen,
                Width = 300
            };
            // Same wiring as the comment dialog: true only when the view model raises
            // AcceptDialog.
            vpnAccessSelectionViewModel.AcceptDialog += (sender, eventArgs) =>
            {
                vpnAccessSelectionWindow.DialogResult = true;
                vpnAccessSelectionWindow.Close();
            };
            vpnAccessSelectionViewModel.CancelDialog += (sender, eventArgs) =>
            {
                vpnAccessSelectionWindow.DialogResult = false;
                vpnAccessSelectionWindow.Close();
            };
            return vpnAccessSelectionWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Zeigt die Ansicht zum Eingeben eines Codes zur Authentifizierung in einem modalen Dialog an.
        /// </summary>
        /// <param name="twoFactorAuthentificationViewModel">Das <see cref="TwoFactorAuthentificationViewModel" />-Objekt für diesen Dialog.</param>
        /// <returns><c>true</c>, wenn der Anwender den Dialog akzeptiert hat; andernfalls <c>false</c>.</returns>
        public bool ShowTwoFactorAuthentificationView(TwoFactorAuthentificationViewModel twoFactorAuthentificationViewModel)
        {
            var twoFactorAuthentificationView = new Bradefen.Controls.PasswordManager.Dialogs.TwoFactorAuthentificationView
            {
                DataContext = twoFactorAuthentificationViewModel
            };
            var twoFactorAuthentificationWindow = new System.Windows.Window
            {
                Content = twoFactorAuthentificationView,
                Height = 150,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswordManagerDialogs_ShowTwoFactorAuthentificationView_ZweiFaktorAuthentifizierung,
                Width = 300
            };
            // true only when the view model raises AcceptDialog, so cancelling or closing the
            // window reports the code as not entered.
            twoFactorAuthentificationViewModel.AcceptDialog += (sender, eventArgs) =>
            {
                twoFactorAuthentificationWindow.DialogResult = true;
                twoFactorAuthentificationWindow.Close();
            };
            twoFactorAuthentificationViewModel.CancelDialog += (sender, eventArgs) =>
            {
                twoFactorAuthentificationWindow.DialogResult = false;
                twoFactorAuthentificationWindow.Close();
            };
            return twoFactorAuthentificationWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Zeigt die Ansicht zur Richtlinienverwaltung in einem modalen Dialog an.
        /// </summary>
        /// <param name="guidelineManagementViewModel">Das <see cref="GuidelineManagementViewModel" />-Objekt zum Auslösen dieses Dialogs.</param>
        public void ShowGuidelineManagementView(GuidelineManagementViewModel guidelineManagementViewModel)
        {
            // Only the two management views get the ribbon and the license warning. The dialog
            // views use their defaults.
            var guidelineManagementView = new Bradefen.Controls.PasswordManager.GuidelineManagementView
            {
                DataContext = guidelineManagementViewModel,
                IsRibbonVisible = true,
                ShowLicenseWarning = true
            };
            // Larger start size than the small input dialogs (1024 x 768), because these host full
            // management views with a ribbon.
            var guidelineManagementWindow = new System.Windows.Window
            {
                Content = guidelineManagementView,
                Height = 768,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswordManagerDialogs_ShowGuidelineManagementView_Richtlinienverwaltung,
                Width = 1024
            };
            guidelineManagementWindow.ShowDialog();
        }

        /// <summary>
        /// Zeigt die Ansicht zur Verwaltung von Zugangsbereichen in einem modalen Dialog an.
        /// </summary>
        /// <param name="accessAreaManagementViewModel">Das <see cref="AccessAreaManagementViewModel" />-Objekt für den Dialog zur Zugangsbereichsverwaltung.</param>
        public void ShowAccessAreaManagementView(AccessAreaManagementViewModel accessAreaManagementViewModel)
        {
            var accessAreaManagementView = new Bradefen.Controls.PasswordManager.AccessAreaManagementView
            {
                DataContext = accessAreaManagementViewModel,
                IsRibbonVisible = true,
                ShowLicenseWarning = true
            };
            var accessAreaManagementWindow = new System.Windows.Window
            {
                Content = accessAreaManagementView,
                Height = 768,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.PasswordManagerDialogs_ShowAccessAreaManagementView_Zugangsbereicheverwaltung,
                Width = 1024
            };
            accessAreaManagementWindow.ShowDialog();
        }

        /// <summary>
        /// Zeigt die Ansicht zum Anzeigen und Verwalten von SSH-Verbindungen in einem modalen Dialog an.
        /// </summary>
        /// <param name="sshViewModel">Das <see cref="SSHViewModel" />-Objekt für diesen Dialog.</param>
        public void ShowSSHView(SSHViewModel sshViewModel)
        {
            var sshView = new Bradefen.Controls.PasswordManager.Dialogs.SSHView
            {
                DataContext = sshViewModel
            };
            var sshWindow = new System.Windows.Window
            {
                Content = sshView,
                Height = 768,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.SSHVerbindungen,
                Width = 1024
            };
            sshWindow.ShowDialog();
        }

        /// <summary>
        /// Öffnet einen Dialog zur Zuordnung von Kategorien.
        /// </summary>
        /// <param name="assignCategoriesViewModel">Das <see cref="AssignCategoriesViewModel" />-Objekt für diesen Dialog.</param>
        public bool ShowAssignCategoriesView(AssignCategoriesViewModel assignCategoriesViewModel)
        {
            var assignCategoriesView = new Bradefen.Controls.PasswordManager.Dialogs.AssignCategoriesView
            {
                DataContext = assignCategoriesViewModel
            };
            // The title is taken from a shared resource string, so changing that string also
            // changes this window's title.
            var assignCategoriesWindow = new System.Windows.Window
            {
                Content = assignCategoriesView,
                Height = 400,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.HotlineDashboardView_Zugangsbereiche,
                Width = 400
            };
            // Confirming through the view model is the only way this method returns true.
            assignCategoriesViewModel.AcceptDialog += (sender, eventArgs) =>
            {
                assignCategoriesWindow.DialogResult = true;
                assignCategoriesWindow.Close();
            };
            assignCategoriesViewModel.CancelDialog += (sender, eventArgs) =>
            {
                assignCategoriesWindow.DialogResult = false;
                assignCategoriesWindow.Close();
            };
            return assignCategoriesWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Öffnet einen Dialog zur Zuordnung von Mitarbeitern.
        /// </summary>
        /// <param name="assignEmployeesViewModel">Das <see cref="AssignEmployeesViewModel" />-Objekt für diesen Dialog.</param>
        public bool ShowAssignEmployeesView(AssignEmployeesViewModel assignEmployeesViewModel)
        {
            var assignEmployeesView = new Bradefen.Controls.PasswordManager.Dialogs.AssignEmployeesView
            {
                DataContext = assignEmployeesViewModel
            };
            var assignEmployeesWindow = new System.Windows.Window
            {
                Content = assignEmployeesView,
                Height = 600,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.RessourceManagementView_Mitarbeiter,
                Width = 800
            };
            // Same accept/cancel wiring as the category dialog. Closing the window any other way
            // returns false.
            assignEmployeesViewModel.AcceptDialog += (sender, eventArgs) =>
            {
                assignEmployeesWindow.DialogResult = true;
                assignEmployeesWindow.Close();
            };
            assignEmployeesViewModel.CancelDialog += (sender, eventArgs) =>
            {
                assignEmployeesWindow.DialogResult = false;
                assignEmployeesWindow.Close();
            };
            return assignEmployeesWindow.ShowDialog() ?? false;
        }


        /// <summary>
        /// Öffnet einen Dialog zur schnellen Suche von Einträgen.
        /// </summary>
        /// <param name="searchAccountViewModel">Das <see cref="SearchAccountViewModel" />-Objekt für diesen Dialog.</param>
        public bool ShowSearchAccountView(SearchAccountViewModel searchAccountViewModel)
        {
            var searchAccountView = new Bradefen.Controls.PasswordManager.Dialogs.SearchAccountView
            {
                DataContext = searchAccountViewModel
            };
            // The title reuses a resource string from another screen.
            var searchAccountWindow = new System.Windows.Window
            {
                Content = searchAccountView,
                Height = 600,
                ResizeMode = System.Windows.ResizeMode.CanResizeWithGrip,
                SizeToContent = System.Windows.SizeToContent.Manual,
                Title = LocalizedStrings.ImportChecksMainView_Kunden,
                Width = 800
            };
            // No AcceptDialog or CancelDialog handlers are attached here, so true is returned only
            // if the view sets DialogResult itself. Closing the window otherwise yields false.
            return searchAccountWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Zeigt keine Ansicht an; der Export von Zugangsdaten wird hier nicht angeboten.
        /// </summary>
        /// <param name="exportCustomerAccessDataViewModel">Das <see cref="ExportCustomerAccessDataViewModel" />-Objekt für diesen Dialog.</param>
        public void ShowExportCustomerAccessDataView(ExportCustomerAccessDataViewModel exportCustomerAccessDataViewModel)
        {
        }
    }
}
