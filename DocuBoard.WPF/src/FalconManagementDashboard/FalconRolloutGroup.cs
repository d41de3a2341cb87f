/*
 * Editable model of a rollout group: a name, an I3D key and a collection of conditional
 * assignments. One constructor fills it from a DTO plus its assignment list, and the other starts
 * it empty. ToSaveRequest turns it back into a request that holds a fresh DTO and the converted
 * assignments.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.FalconManagementDashboard
{
    [DataContract]
    public class FalconRolloutGroup : RiverModel<FalconRolloutGroupDTO>
    {
        public FalconRolloutGroup(FalconRolloutGroupDTO dto, List<MonConditionalAssignment> conditionalAssignments)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            ConditionalAssignments = conditionalAssignments.EmptyIfNull().ToObservableCollection();
            // Called after the DTO values and the assignments are copied in; the parameterless
            // constructor does not call it.
            SetUnchanged();
        }

        public FalconRolloutGroup()
        {
            // Gives a new instance an empty, non-null collection, so ToSaveRequest can enumerate
            // it.
            ConditionalAssignments = new ObservableCollection<MonConditionalAssignment>();
        }

        public SaveFalconRolloutGroupRequest ToSaveRequest()
        {
            // Only Name and I3D go into the new DTO; each assignment is converted with ToDto into
            // a new list.
            return new SaveFalconRolloutGroupRequest
            {
                ConditionalAssignments = ConditionalAssignments.Select(x => x.ToDto()).ToList(),
                FalconRolloutGroup = new FalconRolloutGroupDTO
                {
                    Name = Name,
                    I3D = I3D,
                }
            };
        }

        private string _name;
        [DataMember]
        [ChangeObservation(ChangeObservationType.Property)]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value, beltetra.iid.al());
        }

        [DataMember]
        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<MonConditionalAssignment> ConditionalAssignments { get; set; }
    }
}
