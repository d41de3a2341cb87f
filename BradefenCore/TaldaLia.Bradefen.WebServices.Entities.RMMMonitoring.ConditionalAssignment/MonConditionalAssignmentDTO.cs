using System;
using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment
{
    public class MonConditionalAssignmentDTO
    {
        public DateTime CreatedDate { get; set; }

        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public List<MonConditionalAssignmentFilterGroupDTO> Groups { get; set; }

        public int I3D { get; set; }

        public bool IsDisabled { get; set; }

        public string Name { get; set; }

        public int ParentObjectI3D { get; set; }

        public MonConditionalAssignmentParentType ParentObjectType { get; set; }

        public List<MonConditionalAssignmentDTO> ObjectToList()
        {
            return new List<MonConditionalAssignmentDTO> { this };
        }
    }
}
