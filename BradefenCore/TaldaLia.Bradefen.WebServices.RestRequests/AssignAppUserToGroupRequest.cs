namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class AssignAppUserToGroupRequest
    {
        public int AppUserI3D { get; set; }

        public int GroupI3D { get; set; }
    }
}
