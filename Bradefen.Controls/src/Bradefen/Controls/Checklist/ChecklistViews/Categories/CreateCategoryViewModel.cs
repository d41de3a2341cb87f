/*
 * Holds the category being created or edited in a dialog. Initialize either takes an existing
 * category or builds a new active, non-fixed, standard one under the given parent, and it creates
 * SaveCommand. Save only closes the window with a true result, after which the caller reads
 * Category.
 */
namespace Bradefen.Controls.Checklist.ChecklistViews.Categories
{
    using Bradefen.Common;
    using Bradefen.Controls.Entities;
    using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
    using DevExpress.Mvvm;
    using System.Windows.Input;

    public class CreateCategoryViewModel : Bradefen.Controls.Entities.ViewModelBase
    {
        private RBChecklistVirtualObjectCategoryDTO _category;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateCategoryViewModel"/> class.
        /// </summary>
        public CreateCategoryViewModel()
        {
        }

        /// <summary>
        /// Must run before anything uses SaveCommand, which stays null until then; parentI3D is
        /// ignored when a category is passed in.
        /// </summary>
        public void Initialize(int? parentI3D = null, RBChecklistVirtualObjectCategoryDTO category = null)
        {
            Category = category ?? new RBChecklistVirtualObjectCategoryDTO { ParentI3D = parentI3D, IsFix = false, Status = StatusType.Active, CategoryKind = Bradefen.Interfaces.ItPlaner.CategoryKind.Standard };
            SaveCommand = new DelegateCommand(Save, CanSave);
        }

        private void Save()
        {
            CloseWindow(true);
        }

        /// <summary>
        /// Saving is allowed only when the name has a non-whitespace character, so "  " is refused.
        /// </summary>
        private bool CanSave()
        {
            return !string.IsNullOrWhiteSpace(Category.Name);
        }

        public ICommand SaveCommand { get; set; }

        public RBChecklistVirtualObjectCategoryDTO Category
        {
            get
            {
                return _category;
            }
            set
            {
                if (object.Equals(value, _category))
                {
                    return;
                }
                _category = value;
                OnPropertyChanged(nameof(Category));
            }
        }
    }
}
