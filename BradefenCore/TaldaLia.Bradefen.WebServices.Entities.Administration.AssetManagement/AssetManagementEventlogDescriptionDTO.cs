namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement
{
    public class AssetManagementEventlogDescriptionDTO
    {
        public string EventCategory { get; set; }

        public AssetManagementEventCategoryType? EventCategoryTyp { get; set; }

        public string EventDescription { get; set; }

        public int EventID { get; set; }

        public int I3D { get; set; }

        public string OptionalDescription { get; set; }
    }
}
