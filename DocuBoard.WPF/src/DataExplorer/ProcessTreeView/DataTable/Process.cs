/*
 * A named process that owns a tree of devices and can flatten it into one sequence covering every
 * root and all its descendants.
 */
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable
{
    public class Process
    {
        public Process()
        {
            Devices = new List<ProcessDevice>();
        }

        public int I3D { get; set; }
        
        public string Name { get; set; }

        public List<ProcessDevice> Devices { get; set; }

        public IEnumerable<ProcessDevice> GetFlatDevicesList()
        {
            return Devices.SelectMany(GetFlatChildren);
        }

        /// <summary>
        /// Lazy pre-order walk: a device comes before its descendants, so root A with child B and
        /// grandchild C yields A, B, C.
        /// </summary>
        private IEnumerable<ProcessDevice> GetFlatChildren(ProcessDevice processDevice)
        {
            yield return processDevice;

            foreach (ProcessDevice child in processDevice.Children)
            {
                foreach (ProcessDevice descendant in GetFlatChildren(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
