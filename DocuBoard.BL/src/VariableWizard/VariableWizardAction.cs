using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.WizardData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// Represents an action, which can be added to the wizard for pushing data to its pages.
    /// </summary>
    public abstract class VariableWizardAction
        : PropertyChangedBase
    {
        #region Fields

        /// <summary>
        /// Captured at construction so a later push from a worker thread can marshal back to the
        /// thread that created the action.
        /// </summary>
        private readonly Dispatcher _applicationDispatcher;

        #endregion

        #region Properties

        /// <summary>
        /// Is the cancellationTokenSource, which can be cancelled if the action needs to end
        /// </summary>
        public CancellationTokenSource CancellationToken { get; }

        /// <summary>
        /// which dependencies this action has.
        /// </summary>
        public HashSet<VariableWizardAction> Dependencies { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VariableWizardAction" /> class.
        /// </summary>
        protected VariableWizardAction()
        {
            CancellationToken = new();
            Dependencies = new();
            // Falls back to the constructing thread's dispatcher when no WPF Application exists.
            _applicationDispatcher = ApplicationDispatcher() ?? Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// The WPF application's dispatcher; null where WPF is absent (the Windows service under Mono has no PresentationFramework).
        /// </summary>
        private static Dispatcher ApplicationDispatcher()
        {
            try { return CurrentApplicationDispatcher(); } catch (System.IO.FileNotFoundException) { return null; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Dispatcher CurrentApplicationDispatcher() => Application.Current?.Dispatcher;

        #endregion

        #region Events

        /// <summary>
        /// Event to send data from this action to an <see cref="VariableWizardPage"/>
        /// </summary>
        public event EventHandler<IHaveVariableWizardData> ShareDataEvent;

        #endregion

        #region Methods

        /// <summary>
        /// Pushes the data.
        /// </summary>
        /// <typeparam name="T">Type of the Adapter's data</typeparam>
        /// <param name="data">The data.</param>
        protected void PushData<T>(T data)
            where T : IHaveVariableWizardData
        {
            try
            {
                // Handlers run on the caller's thread first; only if one throws is the whole event
                // raised again on the stored dispatcher, so handlers before the failing one run
                // twice.
                ShareDataEvent?.Invoke(this, data);
            }
            catch
            {
                // It's assumed this is a cross-thread issue, so the application's current dispatcher is used.
                _applicationDispatcher.Invoke(() => ShareDataEvent?.Invoke(this, data));
            }
        }

        #endregion

        /// <summary>
        /// Receives data pushed by other pages so the action can react to it.
        /// </summary>
        public abstract void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData);
        /// <summary>
        /// Performs the action's work; cancellation is expected through CancellationToken.
        /// </summary>
        public abstract Task RunAction();
    }
}
