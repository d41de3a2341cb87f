/*
 * Grid model for assigning devices to processes: fixed Image, Devices, ID and ParentID columns,
 * then one boolean column per process, with one row per distinct device (ObjectI3D plus
 * ObjectKind) shared by all processes. Columns must exist before rows, because marking a row looks
 * up its process column. Parent links are stored as the parent row's Guid in ParentID. Through
 * OnColumnChanged, checking a cell also marks the parent row and clearing it clears the child
 * rows. GetProcesses turns the checked cells back into device trees on the original Process
 * objects.
 */
using Bradefen.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable
{
    public class ProcessDataTable : System.Data.DataTable
    {
        private DataColumn _imageColumn;
        private DataColumn _devicesColumn;
        private DataColumn _idColumn;
        private DataColumn _parentIdColumn;

        /// <summary>
        /// Both properties copy to arrays, so callers can change Columns or Rows while looping over
        /// the result, as Reset does.
        /// </summary>
        private ProcessDataColumn[] ProcessColumns => Columns.OfType<ProcessDataColumn>().ToArray();

        private DeviceDataRow[] DeviceRows => Rows.OfType<DeviceDataRow>().ToArray();

        public ProcessDataTable() : this(Enumerable.Empty<Process>())
        {
        }

        public ProcessDataTable(IEnumerable<Process> processes)
        {
            // The sequence is materialized once because it is walked twice: first for all columns,
            // then for all rows.
            var processList = processes.ToList();
            GenerateDefaultColumns();

            foreach (var process in processList)
            {
                GenerateProcessColumn(process);
            }

            foreach (var process in processList)
            {
                GenerateRowsRecursive(process.Devices, null, process);
            }
        }

        public void AddDevice(ProcessDevice device)
        {
            // No process is passed, so the device tree gets rows and parent links but no process
            // cell is set.
            GenerateRowsRecursive(new [] {device});
        }

        public void AddProcess(Process process)
        {
            GenerateProcessColumn(process);
            GenerateRowsRecursive(process.Devices, null, process);
        }

        /// <summary>
        /// Returns the column names, including any " (n)" suffix, of the processes whose cell is
        /// checked for that device; an unknown device gives an empty array.
        /// </summary>
        public string[] GetProcessNamesForRow(long objectI3D, BradefenObjectKindNumeric objectKind)
        {
            var row = GetExistingRow(objectI3D, objectKind);
            if (row == null)
            {
                return new string[0];
            }

            return ProcessColumns.Where(f => (bool) row[f]).Select(f => f.ColumnName).ToArray();
        }

        /// <summary>
        /// Lazy: each process is rebuilt only as the caller enumerates, and its Devices list is
        /// cleared and refilled in place, so the Process objects passed in earlier are changed.
        /// </summary>
        public IEnumerable<Process> GetProcesses()
        {
            foreach (var processColumn in ProcessColumns)
            {
                var process = processColumn.Process;
                process.Devices.Clear();

                var devicesRows = DeviceRows.Where(f => (bool)f[processColumn]).ToList();
                var devices = devicesRows.ToDictionary(f => f, f => new ProcessDevice()
                {
                    ObjectI3D = f.ObjectI3D,
                    ObjectKind = f.ObjectKind
                });
                foreach (var deviceRow in devicesRows)
                {
                    var device = devices[deviceRow];

                    // A row with no ParentID is a root in every process that checks it.
                    if (deviceRow[_parentIdColumn] == DBNull.Value)
                    {
                        process.Devices.Add(device);
                    }
                    else
                    {
                        var parentId = (Guid) deviceRow[_parentIdColumn];
                        var parentRow = GetRowById(parentId);

                        // Devices for all checked rows exist before linking, so row order does not
                        // matter; a device whose parent is unchecked in this process is top-level.
                        if (devices.TryGetValue(parentRow, out var parent))
                        {
                            parent.Children.Add(device);
                        }
                        else
                        {
                            process.Devices.Add(device);
                        }
                    }
                }

                yield return process;
            }
        }

        public Process GetProcessByColumnName(string columnName)
        {
            return ProcessColumns.Where(f => f.ColumnName == columnName).Select(f => f.Process).FirstOrDefault();
        }

        /// <summary>
        /// Keeps the four fixed columns and the fields that point to them; only rows and process
        /// columns are removed.
        /// </summary>
        public override void Reset()
        {
            Rows.Clear();

            foreach (var column in ProcessColumns)
            {
                Columns.Remove(column);
            }
        }

        private void GenerateDefaultColumns()
        {
            _imageColumn = Columns.Add("Image", typeof(ImageSource));
            _imageColumn.ReadOnly = true;

            _devicesColumn = Columns.Add("Devices", typeof(string));
            _devicesColumn.ReadOnly = true;

            _idColumn = Columns.Add("ID", typeof(Guid));
            _parentIdColumn = Columns.Add("ParentID", typeof(Guid));
        }

        private void GenerateProcessColumn(Process process)
        {
            // Retries with a growing suffix until the name is free: a second process named Scan
            // becomes "Scan (2)", and a third becomes "Scan (3)".
            int thru = 1;
            while (true)
            {
                try
                {
                    Columns.Add(new ProcessDataColumn(process, thru));
                }
                catch (DuplicateNameException)
                {
                    thru++;
                    continue;
                }

                break;
            }
        }

        private void GenerateRowsRecursive(IEnumerable<ProcessDevice> devices, ProcessDevice parentDevice = null, Process process = null)
        {
            // Pre-order: a device's row is created before its children's rows, which
            // GenerateReferenceToParent needs because it uses Single to find the parent row.
            foreach (var device in devices)
            {
                GenerateRow(device, parentDevice, process);
                GenerateRowsRecursive(device.Children, device, process);
            }
        }
        
        private void GenerateRow(ProcessDevice device, ProcessDevice parentDevice, Process process = null)
        {
            var row = GetExistingOrGenerateRow(device);

            if(process != null)
            {
                // Single throws unless exactly one column belongs to this process, so the process
                // must already have been added through GenerateProcessColumn.
                var processColumn = ProcessColumns.Single(f => f.Process == process);
                row[processColumn] = true;
            }

            // A device listed under several parents keeps only the last ParentID written.
            if (parentDevice != null)
            {
                GenerateReferenceToParent(row, parentDevice);
            }
        }

        private void GenerateReferenceToParent(DeviceDataRow row, ProcessDevice parentDevice)
        {
            var parentDeviceRow = DeviceRows.Single(f => f.ObjectI3D == parentDevice.ObjectI3D && f.ObjectKind == parentDevice.ObjectKind);
            row[_parentIdColumn] = parentDeviceRow[_idColumn];
        }

        private DeviceDataRow GetExistingOrGenerateRow(ProcessDevice device)
        {
            var row = GetExistingRow((int) device.ObjectI3D, device.ObjectKind);
            if (row == null)
            {
                // Cells are filled while the row is still detached, before Rows.Add, which allows
                // the read-only Image and Devices columns to be written.
                row = NewRow();
                row.ObjectI3D = device.ObjectI3D;
                row.ObjectKind = device.ObjectKind;
                row[_imageColumn] = device.Image;
                row[_idColumn] = Guid.NewGuid();
                row[_devicesColumn] = device.Name;
                Rows.Add(row);
            }

            return row;
        }

        private DeviceDataRow GetExistingRow(long objectI3D, BradefenObjectKindNumeric objectKind)
        {
            return DeviceRows.FirstOrDefault(f => f.ObjectI3D == objectI3D && f.ObjectKind == objectKind);
        }

        private DeviceDataRow GetRowById(Guid id)
        {
            return DeviceRows.FirstOrDefault(f => f[_idColumn].Equals(id));
        }

        protected override void OnColumnChanged(DataColumnChangeEventArgs e)
        {
            // Checking a cell propagates upward: the parent row's cell for the same process is set
            // to true, and that assignment raises this handler again for the parent.
            if (e.Column is ProcessDataColumn)
            {
                var parentId = e.Row[_parentIdColumn];
                if (parentId != DBNull.Value && (bool) e.ProposedValue)
                {
                    var parentRow = DeviceRows.Single(f => f[_idColumn] == parentId);
                    parentRow[e.Column] = e.ProposedValue;
                }

                // Clearing a cell propagates downward to each row whose ParentID equals this row's
                // ID, in the same process column.
                if (!(bool) e.ProposedValue)
                {
                    var id = e.Row[_idColumn];
                    var childrenRows = DeviceRows.Where(f => f[_parentIdColumn] == id);

                    foreach (var children in childrenRows)
                    {
                        children[e.Column] = e.ProposedValue;
                    }
                }
            }

            base.OnColumnChanged(e);
        }

        public new DeviceDataRow NewRow()
        {
            return (DeviceDataRow) base.NewRow();
        }

        /// <summary>
        /// GetRowType and NewRowFromBuilder make the table create DeviceDataRow instances, so the
        /// cast in NewRow and the DeviceRows filter see every row.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(DeviceDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DeviceDataRow(builder);
        }
    }
}
