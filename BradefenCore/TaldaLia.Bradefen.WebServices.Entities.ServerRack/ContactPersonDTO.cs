namespace TaldaLia.Bradefen.WebServices.Entities.ServerRack
{
    public class ContactPersonDTO
    {
    }
}
