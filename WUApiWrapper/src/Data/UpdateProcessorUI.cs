using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WUApiLib;

namespace WUApiWrapper.Data
{
    /// <summary>
    /// This adds change notification to the progress and state properties so they can be bound to a
    /// UI.
    /// </summary>
    public class UpdateProcessorUI : UpdateProcessor, INotifyPropertyChanged
    {
        public UpdateProcessorUI(IUpdate update) : base(update) { }
        public UpdateProcessorUI(Update update) : base(update) { }


        /// <summary>
        /// These read the COM object live and raise no events themselves. The completion overrides
        /// announce them instead.
        /// </summary>
        public bool IsDownloaded => Update.IsDownloaded;
        public bool IsInstalled => Update.IsInstalled;


        /// <summary>
        /// The property is sealed so that deeper subclasses cannot drop the change notification.
        /// </summary>
        public sealed override int DownloadPercent
        {
            get => downloadPercent;
            protected set
            {
                // An equal value skips the notification, so repeated progress events with the same
                // percentage do not refresh bindings.
                if (value == downloadPercent)
                    return;

                downloadPercent = value;
                // CallerMemberName supplies "DownloadPercent" as the property name.
                OnPropertyChanged();
            }
        }

        public sealed override int InstallPercent
        {
            get => installPercent;
            protected set
            {
                if (value == installPercent)
                    return;

                installPercent = value;
                // CallerMemberName supplies "InstallPercent" as the property name.
                OnPropertyChanged();
            }
        }


        /// <summary>
        /// Both flags are announced because a completed operation can change either of them.
        /// </summary>
        protected override void Notify_DownloadCompleted()
        {
            OnPropertyChanged(nameof(IsDownloaded));
            OnPropertyChanged(nameof(IsInstalled));
        }
        protected override void Notify_InstallCompleted()
        {
            OnPropertyChanged(nameof(IsDownloaded));
            OnPropertyChanged(nameof(IsInstalled));
        }


        #region Events
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        #endregion

        #region Methods
        /// <summary>
        /// This method is called by the Set accessor of each property.  
        /// The CallerMemberName attribute that is applied to the optional propertyName 
        /// parameter causes the property name of the caller to be substituted as an argument.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // The event is raised synchronously on whichever thread changed the value.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Checks if a property already matches a desired value.  Sets the property and
        /// notifies listeners only when necessary.
        /// </summary>
        /// <typeparam name="T">Type of the property.</typeparam>
        /// <param name="field">Reference to a property with both getter and setter.</param>
        /// <param name="value">Desired value for the property.</param>
        /// <param name="propertyName">Name of the property used to notify listeners.  This
        /// value is optional and can be provided automatically when invoked from compilers that
        /// support CallerMemberName.</param>
        /// <returns>True if the value was changed, false if the existing value matched the
        /// desired value.</returns>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // This returns false, and raises no event, when the value is unchanged.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion
    }
}
