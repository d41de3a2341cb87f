using System.Collections.Generic;
using System.Windows.Media;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable
{
    public class ProcessDevice
    {
        public ProcessDevice()
        {
            // Children starts empty, so the recursive walks can iterate it without a null check.
            Children = new List<ProcessDevice>();
        }

        public string Name { get; set; }

        public ImageSource Image { get; set; }

        public long ObjectI3D { get; set; }

        public BradefenObjectKindNumeric ObjectKind { get; set; }

        public List<ProcessDevice> Children { get; set; }
    }
}
