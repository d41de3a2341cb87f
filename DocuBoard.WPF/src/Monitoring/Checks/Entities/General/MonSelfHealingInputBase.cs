/*
 * Base for self-healing input models that convert to and from an untyped RMM entity object.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.General
{
    public abstract class MonSelfHealingInputBase : PropertyChangedBase
    {
        public abstract object ToRmmEntity();

        public abstract void FromRmmEntity(object selfHealingInput);
    }
}
