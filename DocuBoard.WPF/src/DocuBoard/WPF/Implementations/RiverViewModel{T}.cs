/*
 * Adds a typed, one-call initialization step to RiverViewModel: derived classes implement
 * DoInitialize, and callers invoke Initialize with the parameter.
 */
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Implementations
{
    public abstract class RiverViewModel<T> : RiverViewModel
    {
        protected abstract Task DoInitialize(T param);

        protected RiverViewModel(IMessageManager messageManager, string displayName, WindowSettings windowSettings, bool validateBeforeClose = true)
            : base(messageManager, displayName, windowSettings, validateBeforeClose)
        {
        }

        public async Task Initialize(T param)
        {
            // Any exception from DoInitialize is shown to the user as its message only. The
            // returned task still completes normally, so an awaiting caller cannot tell that
            // initialization failed.
            try
            {
                LoadingText = LocalizedStrings.LadeDaten;
                using(IsLoadingHelper.Set(x => IsLoading = x))
                    await DoInitialize(param);
            }
            catch (Exception ex)
            {
                MessageManager.ShowError(ex.Message);
            }
        }
    }
}
