/*
 * Base for category and product items in the matrix tree. It holds their identity, type, name and
 * position with change notification, and sets HasChenged when Name or Position receives a
 * different value.
 */
using DevExpress.Mvvm;

#nullable enable

namespace Bradefen.Controls.ProductMatrix.Data
{
    public abstract class ProductMatrixData : BindableBase
    {
        private int _i3D;
        private ProductMatrixType _productMatrixType;
        private string _name;
        private float _position;
        private bool _hasChenged;

        public int I3D
        {
            get => _i3D;
            set => SetProperty(ref _i3D, value);
        }

        public ProductMatrixType ProductMatrixType
        {
            get => _productMatrixType;
            set => SetProperty(ref _productMatrixType, value);
        }

        public new string Name
        {
            get => _name;
            set
            {
                // Null must not be assigned, since Equals is called on the new value. HasChenged
                // is only ever set to true here; clearing it is left to callers.
                if (!value.Equals(_name))
                {
                    HasChenged = true;
                }

                SetProperty(ref _name, value);
            }
        }

        public bool IsExpanded { get; set; }

        public float Position
        {
            get => _position;
            set
            {
                // Exact float comparison: any different value, even 1.0 to 1.0000001, marks the
                // item changed.
                if (value != _position)
                {
                    HasChenged = true;
                }

                SetProperty(ref _position, value);
            }
        }

        public bool HasChenged
        {
            get => _hasChenged;
            set => SetProperty(ref _hasChenged, value);
        }
    }
}
