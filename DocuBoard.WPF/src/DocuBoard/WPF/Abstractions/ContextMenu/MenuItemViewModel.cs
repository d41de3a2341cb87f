/*
 * Backs one context-menu entry that WPF can bind both as its data and as its command. All
 * constructors chain through the name-and-image one. So every instance starts with a canExecute
 * that always returns true, and it has no action unless an overload supplies one. The sub-item
 * overload builds nested menus. Property setters go through Caliburn's Set, which raises
 * PropertyChanged only when the value differs. Re-evaluating CanExecute is left to WPF's
 * CommandManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;
using Caliburn.Micro;

namespace DocuBoard.WPF.Abstractions.ContextMenu
{
    public class MenuItemViewModel : PropertyChangedBase, ICommand
    {
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// Receives the item itself, not the command parameter. It stays null for the
        /// name-and-image and sub-item constructors, which is why Execute checks it.
        /// </summary>
        private readonly Action<MenuItemViewModel> _execute;
        private ImageSource _image;
        private bool _isCheckable;
        private bool _isChecked;

        /// <summary>
        /// Starts true and is only a bindable flag: neither CanExecute nor Execute reads it.
        /// </summary>
        private bool _isEnabled = true;
        private string _name;
        private BindableCollection<MenuItemViewModel> _subMenuItems;
        private string _toolTip;

        public MenuItemViewModel(string name, ImageSource image)
        {
            Name = name;
            Image = image;
            _canExecute = () => true;
        }

        public MenuItemViewModel(Action execute, string name, ImageSource image)
            : this(name, image)
        {
            // Wraps the parameterless action so every overload stores the same delegate type; the
            // item argument is discarded.
            _execute = (f) => execute.Invoke();
        }

        public MenuItemViewModel(Action<MenuItemViewModel> execute, string name, ImageSource image)
            : this(name, image)
        {
            _execute = execute;
        }

        public MenuItemViewModel(Action execute, Func<bool> canExecute, string name, ImageSource image)
            : this(name, image)
        {
            _execute = (f) => execute.Invoke();
            // Replaces the always-true default set by the chained constructor, which has already
            // run by this point.
            _canExecute = canExecute;
        }

        public MenuItemViewModel(string name, ImageSource image, IList<MenuItemViewModel> subItems)
            : this(name, image)
        {
            // Copies the given items into a new observable collection, so later additions to the
            // passed list do not reach the menu.
            SubMenuItems = new BindableCollection<MenuItemViewModel>(subItems);
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(ref _isEnabled, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public ImageSource Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        public bool IsCheckable
        {
            get { return _isCheckable; }
            set { Set(ref _isCheckable, value); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { Set(ref _isChecked, value); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { Set(ref _toolTip, value); }
        }

        public BindableCollection<MenuItemViewModel> SubMenuItems
        {
            get { return _subMenuItems; }
            set { Set(ref _subMenuItems, value); }
        }

        public bool CanExecute(object parameter)
        {
            // Ignores the parameter and returns the stored predicate's result, which is true
            // unless the canExecute overload was used.
            return _canExecute();
        }

        public void Execute(object parameter)
        {
            // Re-checks the predicate so a direct call cannot run a disabled item; an item built
            // with sub-items but no action does nothing here.
            if (_canExecute() && _execute != null)
            {
                _execute(this);
            }
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute on its own input and focus changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
