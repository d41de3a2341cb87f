namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementDeviceUserDTO
    {
        public int DeviceI3D { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserName { get; set; }
    }
}
