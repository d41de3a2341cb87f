namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class GetCustomLicenseCategoriesRequest
    {
        public object Filter { get; set; }
    }
}
