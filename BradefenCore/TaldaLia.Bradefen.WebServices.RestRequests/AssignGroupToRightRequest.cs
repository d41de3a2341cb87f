namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class AssignGroupToRightRequest
    {
        public int AppGroupI3D { get; set; }

        public int AppRightI3D { get; set; }
    }
}
