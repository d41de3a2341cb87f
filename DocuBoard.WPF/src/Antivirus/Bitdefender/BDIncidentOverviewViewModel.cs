/*
 * View model for the incident overview. It gives its window the ticket overview title and small
 * window settings through the base class, and both initialization and saving complete at once
 * without doing any work.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI;
using DocuBoard.DAL;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System.Threading.Tasks;
using System.Windows.Controls;
using AsyncCommand = DevExpress.Mvvm.AsyncCommand;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public class BDIncidentOverviewViewModel : RiverViewModel
    {
        public BDIncidentOverviewViewModel(IMessageManager messageManager) : base(messageManager, LocalizedStrings.Ticket_Overview, WindowSettingsHelper.Small, false)
        {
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
