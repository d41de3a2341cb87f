namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public static class RequestParams
    {
        public static object Define(string value, string url)
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
