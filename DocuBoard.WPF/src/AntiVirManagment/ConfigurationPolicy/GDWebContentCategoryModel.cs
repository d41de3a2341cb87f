/*
 * Wraps one web content category entity with a bindable selection flag so a list can tick
 * categories; only IsSelected raises change notifications, the entity property does not.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy
{
    public class GDWebContentCategoryModel : PropertyChangedBase
    {
        public GDataWebContentCategory GDataWebContentCategory { get; set; }
        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value, nameof(IsSelected)); }
        }
    }
}
