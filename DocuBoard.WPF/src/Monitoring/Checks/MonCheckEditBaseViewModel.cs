/*
 * Base view model for a dialog that creates or edits one monitoring check and saves it through the
 * check service. A caller first calls one of the three Initialize methods, which store the device
 * and customer context and then call the subclass hook that sets up the editor. Subclasses supply
 * the check settings, the optional self-healing settings and a default name. Save serializes these
 * inputs to JSON on the check and stores it. In create mode outside template mode, Save then
 * assigns the new check to the device, announces it through the event aggregator and closes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Events.Monitoring.Checks;

namespace DocuBoard.WPF.Views.Monitoring.Checks
{
    public abstract class MonCheckEditBaseViewModel : BaseViewModel
    {
        readonly IMonitoringCheckService _checkService;
        protected readonly IMessageManager messageManager;

        /// <summary>
        /// Services come from the Caliburn IoC container. DisplayName reads the abstract CheckName
        /// before any derived constructor body runs, so overrides must not depend on fields set
        /// there.
        /// </summary>
        protected MonCheckEditBaseViewModel()
        {
            _checkService = IoC.Get<IMonitoringCheckService>();
            messageManager = IoC.Get<IMessageManager>();

            InitCommands();
            DisplayName = CheckName;
        }

        /// <summary>
        /// FillCheckData dereferences this on every save, so subclasses must return a non-null
        /// input by then.
        /// </summary>
        protected abstract MonCheckInputBase MonCheckInput { get; }

        /// <summary>
        /// May be null, in which case the saved check gets a null SelfHealingInput.
        /// </summary>
        protected abstract MonSelfHealingInputBase MonSelfHealInput { get; }

        protected abstract string CheckName { get; }
        
        public ICommand CancelCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        private MonCheck _check;

        public MonCheck Check
        {
            get { return _check; }
            set { Set(ref _check, value); }
        }

        private string _warningText;

        public string WarningText
        {
            get { return _warningText; }
            set { Set(ref _warningText, value); }
        }

        /// <summary>
        /// Set only by InitializeCreate and InitializeEdit, so it stays 0 in template create mode.
        /// </summary>
        protected int deviceI3D;


        protected int customerI3D;

        /// <summary>
        /// The class of the device
        /// </summary>
        protected string deviceClass;

        /// <summary>
        /// The caller's original check in edit mode. Check is a separate copy built through a DTO
        /// round trip, so dialog edits reach the original only after a successful save.
        /// </summary>
        private MonCheck _oldData;

        private bool _isEditMode;

        public bool IsEditMode
        {
            get { return _isEditMode; }
            set { Set(ref _isEditMode, value); }
        }


        #region Setup

        /// <summary>
        /// When true, Save marks the check as a template and skips the device assignment.
        /// </summary>
        protected bool _isTemplateMode;
        /// <summary>
        /// Not set in this class; Save passes both values as the target device of the new
        /// assignment, so subclasses set them when the check aims at another device.
        /// </summary>
        protected MonCheckDeviceType? _targetType;
        protected int? _targetI3D;

        /// <summary>
        /// Does not create Check, so OnInitCreate must assign it before Save can run.
        /// </summary>
        public void InitializeCreate(int deviceI3d, int customerI3d, string deviceclass)
        {
            deviceI3D = deviceI3d;
            customerI3D = customerI3d;
            deviceClass = deviceclass;
            OnInitCreate();
        }

        /// <summary>
        /// Template checks get no device or customer context; the ids keep their defaults.
        /// </summary>
        public void InitializeCreateTemplate()
        {
            _isTemplateMode = true;
            OnInitCreate();
        }

        void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            // The save button's enabled state follows the subclass's CanSave.
            SaveCommand = new AsyncCommand(Save, CanSave);
        }

        public void InitializeEdit(MonCheck check, int deviceI3d, int customerI3d)
        {
            IsEditMode = true;
            _oldData = check;
            _isTemplateMode = check.IsTemplate;
            deviceI3D = deviceI3d;
            customerI3D = customerI3d;
            Check = new MonCheck(check.ToDto());

            // Any exception from the subclass setup is logged with its stack trace and shown to
            // the user, and the dialog is closed with a false result.
            try
            {
                OnInitEdit();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(MonCheckEditBaseViewModel) + ex.Message + Environment.NewLine + ex.StackTrace);
                messageManager.ShowError(string.Format(LocalizedStrings.MonCheckEditBaseViewModel_InitializeEdit_EsIstEinFehlerBeimBearbeitenDesChecksAufgetreten0BitteLöschenSieDenCheckUndErstellenIhnNeu, Environment.NewLine), CommonStrings.General_LabelError, MessageBoxButton.OK, MessageBoxImage.Error);
                TryCloseAsync(false);
            }
        }

        #endregion

        protected abstract void OnInitCreate();

        public abstract void OnInitEdit();

        private void Cancel()
        {
            TryCloseAsync(false);
        }

        protected virtual async Task Save()
        {
            // Runs before FillCheckData so that overrides can change the state it serializes.
            await BeforeSave();
            FillCheckData(Check);
            Check.IsTemplate = _isTemplateMode;
            // The check is sent as a one-element list; an error or an empty result shows the
            // message and leaves the dialog open.
            Result<List<MonCheckDTO>> result = await _checkService.SaveOrUpdateMonChecks(Check.ToDto().ObjectToList());
            if (result.IsError || result.Data.Count == 0)
            {
                messageManager.ShowError(string.Format(LocalizedStrings.MonCheckEditBaseViewModel_Save_BeimSpeichernDesChecksIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), CommonStrings.General_LabelError, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // In create mode _oldData is null and nothing is copied.
            _oldData?.FromDto(Check.ToDto());
            // Edits close right away, with no new assignment and no created event.
            if (IsEditMode)
            {
                await TryCloseAsync(true);
                return;
            }
            // The returned DTO carries the stored I3D, which the assignment below uses as
            // MonCheckI3D.
            MonCheckDTO check = result.Data.First();
            Check.FromDto(check);
            // For templates this empty assignment is what the created event carries.
            MonCheckToDeviceAssignmentDTO checkToDeviceAssignment = new MonCheckToDeviceAssignmentDTO();
            if (!_isTemplateMode)
            {
                Result<List< MonCheckToDeviceAssignmentDTO>> result2 = await _checkService.SaveOrUpdateMonCheckToDeviceAssignments(new MonCheckToDeviceAssignmentDTO
                {
                    DeviceI3D = deviceI3D,
                    MonCheckI3D = check.I3D,
                    TargetDeviceI3D = _targetI3D,
                    TargetDeviceType = _targetType
                }.ObjectToList());
                // On failure the check is already stored, but the dialog stays open and no event
                // is published.
                if (result2.IsError)
                {
                    messageManager.ShowError(string.Format(LocalizedStrings.MonCheckEditBaseViewModel_Save_BeimSpeichernDerZuweisungDesChecksIstFolgenderFehlerAufgetreten01, Environment.NewLine, result2.Message), CommonStrings.General_LabelError, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // If the service returns an empty list, null is published as the assignment.
                checkToDeviceAssignment = result2.Data.FirstOrDefault();
            }
            await IoC.Get<Caliburn.Micro.IEventAggregator>().PublishOnUIThreadAsync(new OnMonCheckCreated(check, checkToDeviceAssignment));
            await TryCloseAsync(true);
        }

        /// <summary>
        /// For example, a check with a blank or whitespace-only Name is saved under CheckName.
        /// </summary>
        protected void FillCheckData(MonCheck check)
        {
            check.CheckInput = JsonConvert.SerializeObject(MonCheckInput.ToRmmEntity());
            check.SelfHealingInput = MonSelfHealInput == null ? null : JsonConvert.SerializeObject(MonSelfHealInput.ToRmmEntity());
            if (string.IsNullOrWhiteSpace(check.Name))
            {
                check.Name = CheckName;
            }
        }

        protected virtual Task BeforeSave()
        {
            return Task.CompletedTask;
        }

        protected abstract bool CanSave();
    }
}
