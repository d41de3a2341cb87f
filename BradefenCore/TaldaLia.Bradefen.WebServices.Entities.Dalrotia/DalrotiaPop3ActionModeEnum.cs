namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class DalrotiaPop3ActionModeEnum
    {
    }
}
