/*
 * Exposes a settable refresh command alongside an awaitable RefreshData method.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Controls
{
    public interface IRefreshCommandHolder
    {
        ICommand RefreshDataCommand { get; set; }

        Task RefreshData();
    }
}
