using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.CantStart
{
    /// <summary>
    /// Shown when the local storage cannot be read at start, most often because another instance
    /// holds it; the program ends after it.
    /// </summary>
    public class CantStartViewModel : Screen
    {
        protected override Task OnInitializedAsync(CancellationToken cancellationToken)
        {
            DisplayName = LocalizedStrings.CantStartViewModel_OnInitialize_LäuftBereits;
            return base.OnInitializedAsync(cancellationToken);
        }
    }
}
