namespace TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods
{
    public class TransponderAccessRequest
    {
    }
}
