/*
 * A two-level checkbox tree for web rights. The first constructor builds a category node whose
 * Children are leaf nodes made by the second constructor, one per right. Checking or unchecking a
 * node pushes the same value down to all its children, but a child never updates its parent.
 * Leaves keep Children as null, so the cascade ends at them.
 */
using Bradefen.Data.WebServices.Administration.Login;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts.BradefenWebAccountView
{
    public class WebRightsTreeViewModel : BindableBase
    {
        public WebRightsDTO Right { get; set; }
        public WebRightsCategoriesDTO Category { get; set; }
        public ObservableCollection<WebRightsTreeViewModel> Children { get; set; }
        private bool _isChecked;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // SetProperty returns true only when the value changes, so setting the current
                // value does not touch the children.
                if(SetProperty(ref _isChecked, value))
                {
                    ChangeChildren();
                }
            }
        }

        public string Caption { get; set; }

        public WebRightsTreeViewModel(IList<WebRightsDTO> webRights, WebRightsCategoriesDTO category)
        {
            Category = category;
            Caption = category.Caption;

            Children = new ObservableCollection<WebRightsTreeViewModel>(
                webRights.Select(f =>
                    new WebRightsTreeViewModel(category, f)));
        }

        public WebRightsTreeViewModel(WebRightsCategoriesDTO category, WebRightsDTO webright)
        {
            Right = webright;
            Caption = webright.Caption;
            Category = category;
        }
        private void ChangeChildren()
        {
            // Leaf nodes built by the second constructor have no Children collection.
            if(Children == null)
            {
                return;
            }

            if(IsChecked)
            {
                foreach(WebRightsTreeViewModel child in Children)
                {
                    child.IsChecked = true;
                }
            }
            else
            {
                foreach(WebRightsTreeViewModel child in Children)
                {
                    child.IsChecked = false;
                }
            }
        }
    }
}
