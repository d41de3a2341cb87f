/*
 * Wraps an agent update group record as an editable model. The DTO constructor copies its fields
 * and conditional assignments, works out whether the user may edit the group, and then calls
 * SetUnchanged. Property setters go through Set, and ToSaveRequest packs the current state back
 * into a save request. The selected channel/version entry supplies the target version and channel
 * on save, and Description builds a one-line summary from the same state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Castle.Core;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement
{
    [DataContract]
    public class AgentUpdateGroup : RiverModel<RMMAgentUpdateGroupDTO>
    {
        /// <summary>
        /// Set only by the DTO constructor; in the parameterless constructor it keeps its default
        /// of false.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;

        private string _name;
        private int _weight;
        private DateTime? _deployStartTime;

        private bool _isDefault;
        private bool _isEditable;
        private ChannelVersionEntry _selectedVersionEntry;


        public AgentUpdateGroup(RMMAgentUpdateGroupDTO dto, List<MonConditionalAssignment> conditionalAssignments, bool hasGlobalCustomerRight)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            Weight = dto.Weight;
            DeployStartTime = dto.DeployStartTime;
            IsDefault = dto.IsDefault;
            _hasGlobalCustomerRight = hasGlobalCustomerRight;
            ConditionalAssignments = conditionalAssignments.EmptyIfNull().ToObservableCollection();
            // Editable when the user has the global customer right, or when every assignment names
            // a customer. An empty list passes All, so a group with no assignments is editable.
            // With no global right and assignments whose customers are 5 and null, the result is
            // false.
            IsEditable = _hasGlobalCustomerRight || conditionalAssignments.EmptyIfNull().All(ass => ass.CustomerI3D != null) || !conditionalAssignments.EmptyIfNull().Any();
            SetUnchanged();
        }

        public AgentUpdateGroup()
        {
            ConditionalAssignments = new ObservableCollection<MonConditionalAssignment>();
            // Here the right flag is still false and the collection is empty, so this always
            // yields true.
            IsEditable = _hasGlobalCustomerRight || ConditionalAssignments.EmptyIfNull().All(ass => ass.CustomerI3D != null) || !ConditionalAssignments.EmptyIfNull().Any();
        }
        

        /// <summary>
        /// Target version and channel come from SelectedVersionEntry and are null when no entry is
        /// selected; each assignment is converted with ToDto.
        /// </summary>
        public SaveRMMAgentUpdateGroupRequest ToSaveRequest()
        {
            return new SaveRMMAgentUpdateGroupRequest
            {
                ConditionalAssignments = ConditionalAssignments.Select(x => x.ToDto()).ToList(),
                AgentUpdateGroup = new RMMAgentUpdateGroupDTO
                {
                    I3D = I3D,
                    Name = Name,
                    Weight = Weight,
                    TargetVersion = SelectedVersionEntry?.Version,
                    Channel = SelectedVersionEntry?.Channel,
                    DeployStartTime = DeployStartTime,
                    IsDefault = IsDefault,
                }
            };
        }

        [DataMember]
        [ChangeObservation]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        [DataMember]
        [ChangeObservation]
        public int Weight
        {
            get => _weight;
            set => Set(ref _weight, value);
        }

        [DataMember]
        [ChangeObservation]
        public DateTime? DeployStartTime
        {
            get => _deployStartTime;
            set => Set(ref _deployStartTime, value);
        }

        [DataMember]
        [ChangeObservation]
        public bool IsDefault
        {
            get => _isDefault;
            set => Set(ref _isDefault, value);
        }

        /// <summary>
        /// The deploy note appears only when the start time lies in the future; a null start time
        /// compares false and is left out. Default groups end with the localized standard label,
        /// others with their weight, so Weight 3 gives prio: 3.
        /// </summary>
        public string Description => $"{SelectedVersionEntry?.Version} {SelectedVersionEntry?.Channel} {(_deployStartTime > DateTime.Now ? $", deploying after {DeployStartTime}" : string.Empty)} {(IsDefault ? Resources.LocalizedStrings.DirectoryTreeItemView_Standard : $"prio: {Weight}")}";

        /// <summary>
        /// Every constructor fills this with a non-null collection, which ToSaveRequest enumerates
        /// directly.
        /// </summary>
        [DataMember]
        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<MonConditionalAssignment> ConditionalAssignments { get; set; }

        [DoNotWire]
        public bool IsEditable
        {
            get => _isEditable;
            set => Set(ref _isEditable, value);
        }

        /// <summary>
        /// The constructors never set this from the DTO, so until a caller assigns an entry the
        /// save request carries no target version or channel.
        /// </summary>
        [ChangeObservation]
        [DoNotWire]
        public ChannelVersionEntry SelectedVersionEntry
        {
            get => _selectedVersionEntry;
            set
            {
                Set(ref _selectedVersionEntry, value);
                NotifyOfPropertyChange();
            }
        }
    }
}
