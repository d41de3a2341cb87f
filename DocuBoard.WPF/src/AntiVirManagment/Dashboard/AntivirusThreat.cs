/*
 * Wraps one antivirus threat record in a bindable model that a view can edit. The constructor
 * copies every DTO field onto a property, and ToDto copies them back out, so the two must list the
 * same fields. Every property setter goes through the base class's Set, never a bare field write.
 * I3D has no backing field here and is inherited from RiverModel.
 */
using System;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.AntiVirManagment.Dashboard
{
    public class AntivirusThreat : RiverModel
    {
        #region Private Fields

        private ThreatAction _action;
        private ThreatCategory _category;
        private DateTime _detectionTime;
        private int _deviceI3D;
        /// <summary>
        /// This field, _status, _threatTask, _threatTaskStatus and _gDataComponent are nullable. A
        /// DTO with no value for them keeps null here instead of a default date or the enum's zero
        /// value.
        /// </summary>
        private DateTime? _lastActionTime;
        private string _processName;
        private ProductType _productType;
        private ThreatSeverity _severity;
        private AntivirusStatus? _status;
        private string _threatGUID;
        private string _threatName;
        private ThreatTask? _threatTask;
        private ThreatTaskStatus? _threatTaskStatus;
        private ThreatType _type;
        private GDataComponentType? _gDataComponent;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Each DTO member is read without a null check, so dto must not be null. Because each
        /// assignment goes through a property, every value passes through Set, the same as a later
        /// edit would.
        /// </summary>
        public AntivirusThreat(AntivirusThreatDTO dto)
        {
            I3D = dto.I3D;
            ThreatName = dto.ThreatName;
            ProcessName = dto.ProcessName;
            DetectionTime = dto.DetectionTime;
            Category = dto.Category;
            Type = dto.Type;
            Status = dto.Status;
            Severity = dto.Severity;
            Action = dto.Action;
            ProductType = dto.ProductType;
            DeviceI3D = dto.DeviceI3D;
            ThreatGUID = dto.ThreatGUID;
            ThreatTask = dto.ThreatTask;
            ThreatTaskStatus = dto.ThreatTaskStatus;
            LastActionTime = dto.LastActionTime;
            GDataComponent = dto.GDataComponent;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a new DTO from the current property values, mapping field for field in the same
        /// order as the constructor. A constructor-then-ToDto round trip keeps every value. A field
        /// added to only one of the two mappings is silently dropped on the way back.
        /// </summary>
        public AntivirusThreatDTO ToDto()
        {
            return new()
            {
                I3D = I3D,
                ThreatName = ThreatName,
                ProcessName = ProcessName,
                DetectionTime = DetectionTime,
                Category = Category,
                Type = Type,
                Status = Status,
                Severity = Severity,
                Action = Action,
                ProductType = ProductType,
                DeviceI3D = DeviceI3D,
                ThreatGUID = ThreatGUID,
                ThreatTask = ThreatTask,
                ThreatTaskStatus = ThreatTaskStatus,
                LastActionTime = LastActionTime,
                GDataComponent = GDataComponent
            };
        }

        #endregion

        #region Public Properties

        public string ThreatName
        {
            get => _threatName;
            set => Set(ref _threatName, value);
        }

        public string ProcessName
        {
            get => _processName;
            set => Set(ref _processName, value);
        }

        public DateTime DetectionTime
        {
            get => _detectionTime;
            set => Set(ref _detectionTime, value);
        }

        public ThreatCategory Category
        {
            get => _category;
            set => Set(ref _category, value);
        }

        public ThreatType Type
        {
            get => _type;
            set => Set(ref _type, value);
        }

        public AntivirusStatus? Status
        {
            get => _status;
            set => Set(ref _status, value);
        }

        public ThreatSeverity Severity
        {
            get => _severity;
            set => Set(ref _severity, value);
        }

        public ThreatAction Action
        {
            get => _action;
            set => Set(ref _action, value);
        }

        public ProductType ProductType
        {
            get => _productType;
            set => Set(ref _productType, value);
        }

        /// <summary>
        /// An integer device id. It is kept alongside ProductType, so one device can carry threats
        /// from more than one product.
        /// </summary>
        public int DeviceI3D
        {
            get => _deviceI3D;
            set => Set(ref _deviceI3D, value);
        }

        public string ThreatGUID
        {
            get => _threatGUID;
            set => Set(ref _threatGUID, value);
        }

        public ThreatTask? ThreatTask
        {
            get => _threatTask;
            set => Set(ref _threatTask, value);
        }

        public ThreatTaskStatus? ThreatTaskStatus
        {
            get => _threatTaskStatus;
            set => Set(ref _threatTaskStatus, value);
        }

        public DateTime? LastActionTime
        {
            get => _lastActionTime;
            set => Set(ref _lastActionTime, value);
        }

        /// <summary>
        /// Nullable, so threats with no component value stay null rather than taking the enum's
        /// first member.
        /// </summary>
        public GDataComponentType? GDataComponent
        {
            get => _gDataComponent;
            set => Set(ref _gDataComponent, value);
        }

        #endregion
    }
}
