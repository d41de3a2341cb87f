// Stand-in for Caliburn.Micro.IWindowManager (Caliburn.Micro.Platform): shows view models as dialogs, windows or popups.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        Task<bool?> ShowDialogAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);

        Task ShowWindowAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);

        Task ShowPopupAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }
}
