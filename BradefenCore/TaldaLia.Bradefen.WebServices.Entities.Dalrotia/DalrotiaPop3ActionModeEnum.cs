namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public enum DalrotiaPop3ActionModeEnum
    {
    }
}
