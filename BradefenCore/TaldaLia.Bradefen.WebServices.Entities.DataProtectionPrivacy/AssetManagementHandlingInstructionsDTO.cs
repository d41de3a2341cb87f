namespace TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy
{
    public class AssetManagementHandlingInstructionsDTO
    {
        public int CustomerI3D { get; set; }

        public string Description { get; set; }

        public string DocumentName { get; set; }

        public int DocumentSize { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public int PersonID { get; set; }
    }
}
