/*
 * Common Screen base for the AD content view models.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD.TreeStrructureHelpers;

public abstract class BaseADTreeItemContentViewModel : Screen
{
}
