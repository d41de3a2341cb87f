/*
 * Describes one dynamic field as an id, a display name and a kind, whose properties are set only
 * through Create.
 */
namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel
{
    public class DynamicField
    {
        public static DynamicField Create(int i3d, string name, DynamicFieldKind kind)
        {
            return new DynamicField
            {
                I3D = i3d,
                Name = name,
                Kind = kind
            };
        }

        public int I3D { get; private set; }

        public string Name { get; private set; }
        public DynamicFieldKind Kind { get; private set; }

        public override bool Equals(object obj)
        {
            var other = (DynamicField)obj;
            if (other == null)
            {
                return false;
            }

            // Identity rests on I3D alone, so a field with the same I3D but a new Name or Kind
            // still counts as equal when the layout control diffs old and new field lists.
            return other.I3D == I3D;
        }

        public override int GetHashCode()
        {
            return I3D.GetHashCode();
        }
    }
}
