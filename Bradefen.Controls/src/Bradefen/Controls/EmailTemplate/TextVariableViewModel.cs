/*
 * Wraps one TextVariable for display and binding, copying its name, group, description and
 * alternative names into change-notifying properties.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;
using Bradefen.Data.WebServices.TextModuleArea;

namespace Bradefen.Controls.EmailTemplate
{
    public class TextVariableViewModel : ViewModelBase
    {
        private string _variable;
        private string _group;
        private string _description;
        private List<string> _alternativeNames;

        public string Variable
        {
            get => _variable;
            set => SetProperty(ref _variable, value, () => Variable);
        }

        public string Group
        {
            get => _group;
            set => SetProperty(ref _group, value, () => Group);
        }
        
        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value, () => Description);
        }
        
        public List<string> AlternativeNames
        {
            get => _alternativeNames;
            set => SetProperty(ref _alternativeNames, value, () => AlternativeNames);
        }


        public TextVariableViewModel(TextVariable parameter)
        {
            Variable = parameter.Name;
            Group = parameter.Group;
            Description = parameter.Description;
            // A null list from the source becomes an empty list, so AlternativeNames is not null
            // right after construction.
            AlternativeNames = parameter.AlternativeNames ?? new List<string>();
        }

        /// <summary>
        /// Returns the name, which is the text a string-based consumer such as
        /// GridControlDragBehavior puts on its drag data when the item is one of these.
        /// </summary>
        public override string ToString()
        {
            return Variable;
        }
    }
}
