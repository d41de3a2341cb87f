/*
 * View model for a Bitdefender account form. Plain auto-properties hold the entered user, company,
 * locale, login type and two security options, and none of them raise change notifications. The
 * cancel command closes the window, while initialization and saving finish immediately without
 * doing any work.
 */
using DevExpress.Mvvm;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public class BDCreateAccountViewModel : RiverViewModel
    {
        public string FullName { get; set; }
        public string Email { get; set; }
        public BitdefenderCompany Company { get; set; }
        public string TimeZone { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public string Language { get; set; }
        public LoginType LoginType { get; set; }

        // Sicherheitsoptionen
        public bool PasswordMax90 { get; set; }        // <= 90 Tage
        public bool LockAccount5Tries { get; set; }       // gesperrt nach 5 Versuchen

        // Bindings
        public ICommand CancelCommand { get; }
        public ICommand SaveAndCloseCommand { get; }
        public bool CanBeSaved { get; set; }
        /// <summary>
        /// Hands the overview title and the small window settings to the base class along with the
        /// flag.
        /// </summary>
        public BDCreateAccountViewModel(IMessageManager messageManager) : base(messageManager, LocalizedStrings.Bitdefender_Ribbon_Overview, WindowSettingsHelper.Small, true)
        {
            // Closing with false tells the caller that the dialog was cancelled.
            CancelCommand = new AsyncCommand(async () => { await TryCloseAsync(false); });
        }

        protected override Task DoInitialize()
        {
            return Task.CompletedTask;
        }

        protected override Task Save()
        {
            return Task.CompletedTask;
        }
    }
}
