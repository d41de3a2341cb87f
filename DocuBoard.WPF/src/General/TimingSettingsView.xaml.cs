/*
 * Renders an editor for a TimingSetting and acts as its own DataContext, so its XAML binds to the
 * option lists and the TimingSetting property on this control. The option lists hold every value
 * of three enums for selection, and a TimingSetting dependency property carries the edited
 * schedule. INotifyPropertyChanged is raised for each public property the control changes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.Time;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Annotations;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.General
{
    /// <summary>
    /// Interaction logic for TimingSettingsView.xaml
    /// </summary>
    public partial class TimingSettingsView : UserControl, INotifyPropertyChanged
    {

        #region --Fields--

        private ObservableCollection<TimingSettingsIntervalKinds> _intervals;
        private ObservableCollection<ChecklistRecurrenceDaySeedOption> _daySeedOptions;
        private ObservableCollection<RecurrenceDayOption> _dayOptions;

        #endregion

        #region -- Public properties --

        public TimingSettingsView()
        {
            InitializeComponent();
            // Bindings in the XAML therefore resolve against the lists and TimingSetting defined
            // here rather than an inherited context.
            DataContext = this;
            // Enum.GetValues returns the values sorted by their underlying numbers, so the pickers
            // list them in that order.
            Intervals = Enum.GetValues(typeof(TimingSettingsIntervalKinds))
                .Cast<TimingSettingsIntervalKinds>().ToObservableCollection();
            DaySeedOptions = Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption))
                .Cast<ChecklistRecurrenceDaySeedOption>().ToObservableCollection();
            DayOptions = Enum.GetValues(typeof(RecurrenceDayOption))
                .Cast<RecurrenceDayOption>().ToObservableCollection();
        }

        /// <summary>
        /// Registered under the CLR property name with a null default; the change callback below
        /// keeps PropertyChanged in step when a binding writes the value directly.
        /// </summary>
        public static readonly DependencyProperty TimingSettingProperty = DependencyProperty.Register(
            nameof(TimingSetting), typeof(TimingSetting), typeof(TimingSettingsView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender,
                TimingSettingsChangedCallback));

        #endregion

        #region -- Indication Of Change --

        private static void TimingSettingsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null or non-TimingSetting new value is ignored, so clearing the property raises no
            // PropertyChanged from here.
            if (d is not TimingSettingsView view || e.NewValue is not TimingSetting timingSetting)
                return;

            // Going through the CLR setter raises PropertyChanged; its SetValue stores the same
            // reference, which WPF treats as no change, so the callback does not fire again.
            view.TimingSetting = timingSetting;
        }

        public TimingSetting TimingSetting
        {
            get => (TimingSetting) GetValue(TimingSettingProperty);
            set
            {
                SetValue(TimingSettingProperty, value);
                OnPropertyChanged();
            }
        }

        public ObservableCollection<TimingSettingsIntervalKinds> Intervals
        {
            get => _intervals;
            set
            {
                // ObservableCollection compares by reference here, so only assigning the same
                // instance is skipped.
                if (Equals(value, _intervals))
                    return;

                _intervals = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<ChecklistRecurrenceDaySeedOption> DaySeedOptions
        {
            get => _daySeedOptions;
            set
            {
                if (Equals(value, _daySeedOptions))
                    return;

                _daySeedOptions = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<RecurrenceDayOption> DayOptions
        {
            get => _dayOptions;
            set
            {
                if (Equals(value, _dayOptions))
                    return;

                _dayOptions = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region -- Property Changed Handling --

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Nothing is raised while no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
