namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public enum DalrotiaReportsLimitModeEnum
    {
    }
}
