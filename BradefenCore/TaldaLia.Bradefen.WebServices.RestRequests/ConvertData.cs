namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public static class ConvertData
    {
        public static object ObjectArrayToObjectList(object data)
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
