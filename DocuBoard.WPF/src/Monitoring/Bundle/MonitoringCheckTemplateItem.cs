/*
 * Wraps a MonCheck with a selection flag for binding in a list. Both properties raise change
 * notification through Caliburn's Set, so a toggled selection or a replaced check updates the
 * view. The selection is false unless the constructor is given true.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Bundle
{
    public class MonitoringCheckTemplateItem : PropertyChangedBase
    {
        #region Private Fields

        private MonCheck _monCheck;
        private bool _isSelected;

        #endregion

        #region Constructors

        public MonitoringCheckTemplateItem(MonCheck check, bool isSelected = false)
        {
            MonCheck = check;
            IsSelected = isSelected;
        }

        #endregion

        #region PublicProperties

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }

        public MonCheck MonCheck
        {
            get { return _monCheck; }
            set { Set(ref _monCheck, value); }
        }

        #endregion
    }
}
