namespace Bradefen.Controls.Interfaces
{
    /// <summary>
    /// A dialog's view model that may keep its dialog open (for example over unsaved changes).
    /// </summary>
    public interface IGuardCloseDialog
    {
        bool CanClose();
    }
}
