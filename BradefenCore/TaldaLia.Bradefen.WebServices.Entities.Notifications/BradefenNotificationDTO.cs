namespace TaldaLia.Bradefen.WebServices.Entities.Notifications
{
    public class BradefenNotificationDTO
    {
    }
}
