/*
 * Common base type for the items shown in a chat list.
 */
using DevExpress.Mvvm;

namespace Bradefen.Controls.Chat;

public abstract class ChatItemViewModel : BindableBase
{
    protected ChatItemViewModel()
    {
    }
}
