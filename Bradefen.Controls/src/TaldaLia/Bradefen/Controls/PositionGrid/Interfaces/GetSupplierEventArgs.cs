/*
 * Event data asking for the supplier with a given key. Supplier stays null and Handled stays false
 * until a handler sets them.
 */
using System;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public class GetSupplierEventArgs : EventArgs
    {
        public GetSupplierEventArgs(int supplierI3D)
        {
            SupplierI3D = supplierI3D;
        }

        public int SupplierI3D { get; }

        public ISupplier Supplier { get; set; }

        public bool Handled { get; set; }
    }
}
