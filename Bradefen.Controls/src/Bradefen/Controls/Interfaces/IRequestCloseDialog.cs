using System;

namespace Bradefen.Controls.Interfaces
{
    /// <summary>
    /// A dialog's view model that asks its host to close it; the bool is the dialog result.
    /// </summary>
    public interface IRequestCloseDialog
    {
        event EventHandler<bool> RequestClose;
    }
}
