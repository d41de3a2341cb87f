/*
 * Holds one service-mode entry as a bindable model and converts it to and from MonServiceModeDTO.
 * The DTO constructor copies every field across and rebuilds the timing setting through
 * TimingSetting's own DTO constructor. ToDto maps the same ten fields back. Each property setter
 * goes through Caliburn.Micro's Set, which stores the value and raises PropertyChanged only when
 * it differs from the stored one, so bound views refresh only on real changes.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Views.General;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.ServiceMode
{
    public class MonServiceMode : PropertyChangedBase
    {
        private string _name;
        private int? _deviceI3D;
        private int? _customerSiteI3D;
        private int _customerI3D;
        private ChecklistVirtualObjectKind? _deviceCategory;
        private TimingSetting _timingSetting;
        /// <summary>
        /// Backing field of I3D; in this class it is read and written only through that property.
        /// </summary>
        private int _unknown;
        private MonServiceModeAssignedObjectType? _assignedObjectType;
        private int? _assignedObjectI3D;
        private bool _preventCheckExecution;

        /// <summary>
        /// A new entry starts with checks prevented and no TimingSetting, so TimingSetting must be
        /// assigned before ToDto is called, or TimingSetting.ToDto() throws a
        /// NullReferenceException.
        /// </summary>
        public MonServiceMode()
        {
            PreventCheckExecution = true;
        }

        public MonServiceMode(MonServiceModeDTO dto)
        {
            // Assignments go through the properties rather than the fields, so each one also
            // raises PropertyChanged during construction.
            I3D = dto.I3D;
            Name = dto.Name;
            DeviceI3D = dto.DeviceI3D;
            DeviceCategory = dto.DeviceCategory;
            CustomerSiteI3D = dto.CustomerSiteI3D;
            CustomerI3D = dto.CustomerI3D;
            TimingSetting = new TimingSetting(dto.TimingSetting);
            AssignedObjectType = dto.AssignedObjectType;
            AssignedObjectI3D = dto.AssignedObjectI3D;
            // A DTO without a PreventCheckExecution value falls back to true, matching the
            // parameterless constructor: null becomes true, while an explicit false stays false.
            PreventCheckExecution = dto.PreventCheckExecution.GetValueOrDefault(true);
        }
        
        /// <summary>
        /// Builds a fresh DTO from the current property values; the timing setting is converted
        /// through its own ToDto, so it must not be null.
        /// </summary>
        public MonServiceModeDTO ToDto()
        {
            return new MonServiceModeDTO
            {
                I3D = I3D,
                Name = Name,
                DeviceI3D = DeviceI3D,
                DeviceCategory = DeviceCategory,
                CustomerSiteI3D = CustomerSiteI3D,
                CustomerI3D = CustomerI3D,
                TimingSetting = TimingSetting.ToDto(),
                AssignedObjectType = AssignedObjectType,
                AssignedObjectI3D = AssignedObjectI3D,
                PreventCheckExecution = PreventCheckExecution
            };
        }

        public int I3D
        {
            get { return _unknown; }
            set { Set(ref _unknown, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public int? DeviceI3D
        {
            get { return _deviceI3D; }
            set { Set(ref _deviceI3D, value); }
        }

        public int? CustomerSiteI3D
        {
            get { return _customerSiteI3D; }
            set { Set(ref _customerSiteI3D, value); }
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        public ChecklistVirtualObjectKind? DeviceCategory
        {
            get { return _deviceCategory; }
            set { Set(ref _deviceCategory, value); }
        }

        public TimingSetting TimingSetting
        {
            get { return _timingSetting; }
            set { Set(ref _timingSetting, value); }
        }

        public MonServiceModeAssignedObjectType? AssignedObjectType
        {
            get { return _assignedObjectType; }
            set { Set(ref _assignedObjectType, value); }
        }

        public int? AssignedObjectI3D
        {
            get { return _assignedObjectI3D; }
            set { Set(ref _assignedObjectI3D, value); }
        }

        public bool PreventCheckExecution
        {
            get { return _preventCheckExecution; }
            set { Set(ref _preventCheckExecution, value); }
        }
    }
}
