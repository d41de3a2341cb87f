/*
 * Backs a small input dialog that collects one string and hands it back through a callback. A
 * caller constructs it with a label and a flag, then calls one of the Initialize overloads to
 * register the callback and, optionally, a list of existing types. When the close command runs,
 * the text is passed to the callback and the dialog then closes with a true result, so the caller
 * receives both the value and the confirmation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Interfaces;
using Screen = Caliburn.Micro.Screen;


namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview.CustomName
{
    public sealed class AddCustomNameViewModel : Screen
    {
        private Action<string> _customNameAction;

        private ObservableCollection<string> _customTypes;

        public AddCustomNameViewModel(string label, bool isTypeChange)
        {
            CustomTypes = new ObservableCollection<string>();
            DisplayName = label;
            Label = label;
            IsTypeChange = isTypeChange;
            // The close command is enabled only while NewName holds text that is not empty or
            // whitespace.
            CloseCommand = new DelegateCommand(Close, () => !string.IsNullOrWhiteSpace(NewName));
        }

        public ICommand CloseCommand { get; set; }
        
        public string NewName { get; set; }
        
        public string Label { get; set; }
        
        public bool IsTypeChange { get; set; }
        
        public ObservableCollection<string> CustomTypes
        {
            get => _customTypes;
            set => Set(ref _customTypes, value);
        }

        public AddCustomNameViewModel Initialize(Action<string> customNameAction)
        {
            _customNameAction = customNameAction;

            return this;
        }
        
        /// <summary>
        /// Unlike the other overload, this one also fills CustomTypes, adding each entry through
        /// AddSorted keyed on the string itself.
        /// </summary>
        public AddCustomNameViewModel Initialize(List<string> customTypes, Action<string> customNameAction)
        {
            _customNameAction = customNameAction;
            
            foreach (var customType in customTypes)
            {
                CustomTypes.AddSorted(customType, x => x);
            }
            
            return this;
        }

        private void Close()
        {
            _customNameAction?.Invoke(NewName);

            // The caller reads this true as confirmation; by then the callback has already stored
            // the value.
            TryCloseAsync(true);
        }
    }
}
