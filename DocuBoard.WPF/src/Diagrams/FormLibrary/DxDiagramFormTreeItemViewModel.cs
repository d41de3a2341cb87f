/*
 * Wraps a diagram form as a tree leaf whose Name and Icon mirror the form's Name and FormPreview,
 * refreshed whenever Form is set and whenever the form given to the constructor reports a change
 * to either property.
 */
using System.ComponentModel;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    public class DxDiagramFormTreeItemViewModel : DxDiagramBaseTreeItemViewModel
    {
        private DxDiagramForm _form;
        /// <summary>
        /// form must not be null, because setting Form reads its preview and name at once.
        /// </summary>
        public DxDiagramFormTreeItemViewModel(DxDiagramForm form)
        {
            Form = form;
            Form.PropertyChanged += FormOnPropertyChanged;
        }

        private void FormOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(DxDiagramForm.FormPreview) && e.PropertyName != nameof(DxDiagramForm.Name))
            {
                return;
            }
            
            UpdateNameAndIcon();
        }

        public DxDiagramForm Form
        {
            get => _form;
            set
            {
                Set(ref _form, value);
                UpdateNameAndIcon();
            }
        }

        private void UpdateNameAndIcon()
        {
            Icon = Form.FormPreview;
            NotifyOfPropertyChange(() => Icon);
            Name = Form.Name;
            NotifyOfPropertyChange(() => Name);
        }
    }
}
