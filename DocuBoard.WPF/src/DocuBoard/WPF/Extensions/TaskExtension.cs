namespace DocuBoard.WPF.Extensions
{
    public static class TaskExtension
    {
    }
}
