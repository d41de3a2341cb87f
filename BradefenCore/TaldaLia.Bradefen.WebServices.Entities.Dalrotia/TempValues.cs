namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public static class TempValues
    {
        public static string Get(string value)
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
