using System;
using System.Collections.Generic;
using Bradefen.Data.Webservices.ReportEngine;

namespace DocuBoard.DataObjects.Entities.Reports
{
    /// <summary>
    /// A report group of the report engine as the report selection shows it: its sub groups and
    /// its reports are filled in by the caller.
    /// </summary>
    public class BradefenReportGroup
    {
        public BradefenReportGroup(ReportGroupDTO group)
        {
            if (group == null)
                return;
            I3D = group.I3D;
            Guid = group.Guid;
            Name = group.Name;
            ParentGroup = group.ParentGroup == null ? null : new BradefenReportGroup(group.ParentGroup);
        }

        public int I3D { get; set; }

        public Guid Guid { get; set; }

        public string Name { get; set; }

        public BradefenReportGroup ParentGroup { get; set; }

        public List<BradefenReportGroup> Groups { get; set; } = new List<BradefenReportGroup>();

        public List<ReportInfoV2DTO> Reports { get; set; } = new List<ReportInfoV2DTO>();
    }
}
