/*
 * Lets the user pick one member of the enum type T in a modal dialog. ShowDialog fills Values with
 * all members of T and sets the title. It then opens a fixed 150 by 500 window through the window
 * manager. It returns the dialog result together with whatever SelectedValue holds when the window
 * closes.
 */
using System;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using GarteRex.Common.Extensions;

namespace DocuBoard.WPF.Views.Util
{
    public class EnumPromptViewModel<T> : Screen
    {
        private readonly IWindowManager _windowManager;

        private ObservableCollection<T> _values;
        private T _selectedValue;

        public EnumPromptViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;

            AcceptCommand = new DelegateCommand(Accept);
        }

        private void Accept()
        {
            // Closing with true is what makes ShowDialog report true, so callers should check the
            // first tuple item before trusting the value.
            TryCloseAsync(true);
        }

        public ObservableCollection<T> Values
        {
            get => _values;
            set => Set(ref _values, value);
        }

        public T SelectedValue
        {
            get => _selectedValue;
            set => Set(ref _selectedValue, value);
        }

        public ICommand AcceptCommand { get; set; }


        public async Task<(bool?, T)> ShowDialog(string displayText = "")
        {
            Values = Enum.GetValues(typeof(T)).Cast<T>().ToObservableCollection();
            DisplayName = displayText;
            dynamic dySettings = new ExpandoObject();
            dySettings.ResizeMode = ResizeMode.NoResize;
            dySettings.Width = 150;
            dySettings.Height = 500;
            dySettings.SizeToContent = SizeToContent.Manual;
            var dialogResult = await _windowManager.ShowDialogAsync(this, null, dySettings);
            // SelectedValue is returned whatever the dialog result is, and it stays default(T) if
            // nothing was ever selected.
            return (dialogResult, SelectedValue);
        }
    }
}
