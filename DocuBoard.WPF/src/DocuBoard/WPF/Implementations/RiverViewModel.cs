/*
 * Provides a Caliburn screen base that wraps loading and saving in a busy state, validates model
 * properties before saving, and guards closing. Derived classes supply DoInitialize and Save.
 * Initialize and SaveCommand call them with LoadingText and IsLoading set, and show any exception
 * as an error message instead of throwing it. Before Save runs, every public property of each
 * RiverModel value returned by GetAllAssignableProperties is checked through its
 * ValueValidatorAttribute. On close, the window is minimized instead when so configured; otherwise
 * unsaved model changes prompt the user to save, discard or cancel.
 */
namespace DocuBoard.WPF.Implementations
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using Abstractions;
    using Caliburn.Micro;
    using DataObjects;
    using DataObjects.Entities;
    using Extensions;
    using Helpers;
    using Logging;
    using Resources;
    using Zenvirix.MVVM.Util.Implementations.Manager;
    using Zenvirix.MVVM.Util.Interfaces;
    using Utilities;
    using DevExpress.Mvvm;
    using Utilities.ValueValidation;

    public abstract class RiverViewModel : Screen
    {
        /// <summary>
        /// When false, closing skips the unsaved-changes check and defers to Screen's own logic.
        /// </summary>
        private readonly bool _validateBeforeClose;
        private readonly bool _minimizeOnClose;
        protected readonly IMessageManager MessageManager;
        #region Fields

        private bool _isLoading;
        private string _loadingText;

        #endregion

        #region Ctor

        protected RiverViewModel(IMessageManager messageManager, string displayName = null, WindowSettings windowSettings = null, bool validateBeforeClose = true, bool minimizeOnClose = false)
        {
            _minimizeOnClose = minimizeOnClose;
            DisplayName = displayName;
            _validateBeforeClose = validateBeforeClose;
            MessageManager = messageManager;
            WindowSettings = windowSettings;

            // Commands are built in the base constructor, so InitCommands overrides run before the
            // derived constructor's body and cannot rely on state that body sets.
            InitCommands_Internal();
        }

        #endregion

        #region Methods

        private void InitCommands_Internal()
        {
            SaveCommand = new AsyncCommand(ExecSave);
            InitCommands();
        }

        public virtual void InitCommands() { }

        public async Task Initialize()
        {
            try
            {
                LoadingText = LocalizedStrings.LadeDaten;

                // IsLoadingHelper receives a setter for IsLoading and is disposed whether
                // DoInitialize completes or throws.
                using (IsLoadingHelper.Set((x) => IsLoading = x))
                {
                    await DoInitialize();
                }
            }
            catch (Exception e)
            {
                // Failures are shown and swallowed, so callers awaiting Initialize see a completed
                // task either way.
                MessageManager.ShowError(e.Message, LocalizedStrings.MonApplication_Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Returns true only when validation and Save both finish without throwing; CanCloseAsync
        /// uses this result to decide whether the screen may close.
        /// </summary>
        private async Task<bool> ExecSave()
        {
            try
            {
                LoadingText = LocalizedStrings.Speichern;

                using (IsLoadingHelper.Set((x) => IsLoading = x))
                {
                    // Validation runs inside the busy block, so if a validator throws, Save is
                    // skipped and the exception's message is shown.
                    DoBeforeSave();

                    await Save();

                    return true;
                }

            }
            catch (Exception e)
            {
                MessageManager.ShowError(e.Message, LocalizedStrings.MonApplication_Error, MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }
        }

        private void DoBeforeSave()
        {
            var allProperties = this.GetAllAssignableProperties<RiverModel>();

            // Null models are skipped, and each remaining model's runtime type is reflected, so
            // properties declared by subclasses are validated too.
            foreach (var item in allProperties.Where(x => x != null))
            {
                foreach (var prop in item.GetType().GetProperties())
                {
                    var attr = prop.GetCustomAttribute(typeof(ValueValidatorAttribute)) as ValueValidatorAttribute;

                    if (attr != null)
                        attr.Validate(prop.GetValue(item));
                }
            }
        }

        /// <summary>Sets the field and raises the change of the property the expression names (() => Property).</summary>
        protected bool Set<T>(ref T field, T value, System.Linq.Expressions.Expression<Func<T>> property)
        {
            return Set(ref field, value, property.GetMemberInfo().Name);
        }

        public ICommand SaveCommand { get; set; }

        public WindowSettings WindowSettings { get; }

        #endregion

        #region Abstract Methods

        protected abstract Task DoInitialize();

        protected abstract Task Save();

        #endregion

        #region Properties

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public string LoadingText
        {
            get => _loadingText;
            set => Set(ref _loadingText, value);
        }



        #endregion

        public override async Task<bool> CanCloseAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            // A screen that minimizes on close keeps its window: the window is minimized instead.
            if (_minimizeOnClose && GetView() is DependencyObject view && Window.GetWindow(view) is Window window)
            {
                window.WindowState = WindowState.Minimized;
                return false;
            }

            // Also reached when minimizing is configured but no window hosts the view.
            if (!_validateBeforeClose)
                return await base.CanCloseAsync(cancellationToken);

            var allProperties = this.GetAllAssignableProperties<RiverModel>();

            // A null model counts as unchanged, so only a model whose HasChanges is true triggers
            // the prompt.
            if (!allProperties.Any(x => x?.HasChanges ?? false))
                return await base.CanCloseAsync(cancellationToken);

            var result = MessageManager.Show(string.Format(LocalizedStrings.UnsavedChanges, Environment.NewLine),
                                             LocalizedStrings.DiagramViewModel_CanClose_UngespeicherteÄnderungen,
                                             MessageBoxButton.YesNoCancel);

            if (result == MessageBoxResult.Cancel)
                return false;

            // Yes closes only if ExecSave returns true, so a failed save keeps the screen open; No
            // discards the changes and falls through to the base check.
            if (result == MessageBoxResult.Yes)
                return await ExecSave();

            return await base.CanCloseAsync(cancellationToken);
        }
    }
}
