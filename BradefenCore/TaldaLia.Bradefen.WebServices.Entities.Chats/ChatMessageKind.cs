namespace TaldaLia.Bradefen.WebServices.Entities.Chats
{
    public enum ChatMessageKind
    {
        Text,
        File
    }
}
