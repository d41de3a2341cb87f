/*
 * Row type the process table creates for each device, carrying the device's id and kind as plain
 * properties rather than columns.
 */
using System.Data;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable
{
    public class DeviceDataRow : DataRow
    {
        public long ObjectI3D { get; set; }
        
        public BradefenObjectKindNumeric ObjectKind { get; set; }

        protected internal DeviceDataRow(DataRowBuilder builder) : base(builder)
        {
        }
    }
}
