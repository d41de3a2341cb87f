using Bradefen.Interfaces.ItPlaner;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistVirtualObjectCategoryDTO
    {
        public CategoryKind CategoryKind { get; set; }

        public string Description { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public bool IsFix { get; set; }

        public string Name { get; set; }

        public int? ParentI3D { get; set; }

        public global::Bradefen.Common.StatusType Status { get; set; }
    }
}
